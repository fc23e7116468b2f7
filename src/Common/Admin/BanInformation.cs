/*
 * Ban state; a new instance means not banned, with an empty reason.
 */
namespace GarriNix.Common.Admin
{
    public class BanInformation
    {
        public bool banned;
        public string banReason;

        public BanInformation()
        {
            banned = false;
            banReason = string.Empty;
        }
    }
}
