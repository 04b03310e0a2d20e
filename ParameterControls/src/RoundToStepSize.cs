using System;
using System.Linq;

namespace ParameterControls
{
    public sealed class RoundToStepSize
    {
        /// <summary>
        /// Snaps to the nearest multiple of stepSize, e.g. 0.27 with step 0.1 gives about 0.3. Ties
        /// go to even. A zero stepSize gives NaN.
        /// </summary>
        public static double Round(double roundMe, double stepSize)
        {
            return Math.Round(roundMe / stepSize) * stepSize;
        }

        public static int NumberOfDecimalPlaces(double inDouble)
        {
            // Depends on the current culture writing '.' as the separator; with ',' this returns
            // 0. Exponent forms without '.', such as 1E-05, also return 0.
            string s = System.Convert.ToString(inDouble);
            // If there is no decimal point, return 0 .
            int i = s.IndexOf(".");
            if (i > 0)
            {
                // Get the substring from the '.' to the end of the string, including the decimal.
                string sub = s.Substring(i + 1);

                // Get the length of the substring, return it as the number of decimal point.
                return sub.Length;
            }
            else
                return 0;
        }
    }
}
