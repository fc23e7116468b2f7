using System;
using GarriNix.Attributes;

namespace GarriNix.Common.Stats
{
    /// <summary>
    /// A modifier given as a fraction, where 0.1 means +10 %, plus a flat point amount.
    /// </summary>
    public class ModificationValues
    {
        public double percentageValue;
        public double pointValue;

        #region Constructor

        /// <summary>
        /// Use this constructor only in deserialization process.
        /// </summary>
        [Preserve]
        public ModificationValues() { }


        #endregion

        public override string ToString()
        {
            var additionDescription = new System.Text.StringBuilder();
            // Zero parts are left out, so a value of zero in both gives an empty string.
            if (Math.Abs(percentageValue) > double.Epsilon)
            {
                if (percentageValue > 0)
                    additionDescription.Append("+");
                // Fraction to percent; for example 0.1234 becomes "+12.34 %".
                additionDescription.Append(Math.Round(percentageValue * 100d, 2));
                additionDescription.Append(" %");
            }
            if (Math.Abs(pointValue) > double.Epsilon)
            {
                // With both parts set the result reads "+10 % +5" (or "-10 % -5"); the leading space
                // is kept even with no percent part.
                additionDescription.Append(pointValue > 0 ? " +" : " ");
                additionDescription.Append(Math.Round(pointValue, 2));
            }

            return additionDescription.ToString();
        }
    }
}
