/*
 * Body parts, after None: left and right hand, head, root, spine.
 */
namespace GarriNix.Common.Items.Enums
{
    public enum BodyPartName
    {
        None,
        LeftHand,
        RightHand,
        Head,
        Root,
        Spine
    }
}
