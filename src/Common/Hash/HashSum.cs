/*
 * Wraps a hash byte array. ToString decodes the bytes as UTF-8 text, so arbitrary hash bytes can
 * print as replacement characters.
 */
using GarriNix.Attributes;
using System;
using System.Text;

namespace GarriNix.Common.Hash
{
    public class HashSum
    {
        public byte[] hash;

        [Preserve]
        public HashSum() { }

        [Preserve]
        public HashSum(byte[] hash)
        {
            this.hash = hash;
        }

        public override string ToString()
        {
            return hash == null ? "hash is null" : String.Format("hash:{0}", Encoding.UTF8.GetString(hash, 0, hash.Length));
        }
    }
}
