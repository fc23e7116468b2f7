/*
 * Declares a serializable exception that can carry a message and an inner exception, and can be
 * rebuilt from serialized data.
 */
using System;

namespace GarriNix.Common.Items
{
    [Serializable]
    public class ItemContextException : Exception
    {
        public ItemContextException() { }
        public ItemContextException(string message) : base(message) { }
        public ItemContextException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// The runtime's serialization calls this constructor to restore the exception's state when
        /// deserializing it.
        /// </summary>
        protected ItemContextException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
        public void RollBack()
        {

        }
    }
}
