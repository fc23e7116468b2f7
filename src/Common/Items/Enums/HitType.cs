namespace GarriNix.Common.Items.Enums
{
    public enum HitType // Входящий или выходящий
    {
        None,
        Incoming, // Входящий
        Outcoming //Исходящий
    }
}
