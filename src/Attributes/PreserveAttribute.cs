using System;

namespace GarriNix.Attributes
{
    /// <summary>
    /// Using this attribute explicitly instructs
    /// GarriNix's UVIL2CPP llvm strip feature
    /// to not touch this method or field. 
    /// </summary>
    public sealed class PreserveAttribute : Attribute
    {
        public PreserveAttribute()
        {
        }
    }
}
