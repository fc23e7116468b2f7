/*
 * Tutorial kinds, Hard or Soft, after the None default value.
 */
namespace GarriNix.Common.Tutorial
{
    public enum TutorialType
    {
        None,
        Hard,
        Soft,
    }
}
