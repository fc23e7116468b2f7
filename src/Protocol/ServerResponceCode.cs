/*
 * Result codes for a server response, with Ok at zero.
 */
namespace GarriNix.Protocol
{
    public enum ServerResponceCode
    {
        Ok = 0,
        Fail = 1,
        InvalidParameters=2
    }
}
