/*
 * Pairs a hash sum with the byte parameter code it is expected for.
 */
using GarriNix.Attributes;
using GarriNix.Extension;

namespace GarriNix.Common.Hash
{
    public class HashTransfer
    {
        public byte expectedParameterCode;
        public HashSum hashSum;

        [Preserve]
        public HashTransfer() { }

    }

}
