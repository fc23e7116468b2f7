/*
 * Carries a list of hash transfers and the parameter codes still to request, plus an asking flag
 * that starts true.
 */
using System.Collections.Generic;
using GarriNix.Extension;
using GarriNix.Protocol;
using GarriNix.Attributes;

namespace GarriNix.Common.Hash
{
    public class HashTransferContainer
    {
        public bool askingIteration;
        public List<HashTransfer> listOfHashTransfers;
        public List<byte> requestsToMake;

        [Preserve]
        public HashTransferContainer()
        {
            askingIteration = true;
            listOfHashTransfers = new List<HashTransfer>(0);
            requestsToMake = new List<byte>(0);
        }

        public string GetRequestNames()
        {
            // Every code's ParameterCode constant name is followed by ", ", so the text ends with
            // a trailing separator; an empty list gives an empty string.
            string output = string.Empty;
            requestsToMake.ForEach(a => output += a.ConstantName(typeof(ParameterCode)) + ", ");
            return output;
        }


    }
}
