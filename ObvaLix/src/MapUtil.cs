/*
 * Formats latitude and longitude given in decimal degrees as degree-minute-second strings with a
 * hemisphere letter, with seconds kept to one decimal place. Both methods split the value the same
 * way. Whole degrees come from truncation, the fraction times 60 gives minutes, and the remaining
 * fraction times 60 gives seconds. CarrySeconds then pushes a rounded 60″ up into minutes and
 * degrees. Negative inputs are worked as positive minutes and seconds, and the degree is printed
 * without its sign.
 */
using System;

namespace ObvaLix
{
    public class MapUtil
    {
        public static string Latitude2String(double aValue)
        {
            // Zero is returned without a hemisphere letter.
            if(aValue == 0)
                return "0°0′0″";


            if (aValue > 0)
            {
                double tmpDeg = Math.Truncate(aValue);
                double tmpMin = (aValue - tmpDeg) * 60;

                double tmpInMin = Math.Truncate(tmpMin);
                // For 35.6895: degrees 35, minutes 41.37, whole minutes 41, seconds round(0.37×60,
                // 1) = 22.2, giving N35°41′22.2″.
                double tmpSec = Math.Round((tmpMin - tmpInMin) * 60, 1);
                CarrySeconds(ref tmpDeg, ref tmpInMin, ref tmpSec, 1);

                return string.Format("N{0}°{1:#0}′{2:#0.#}″", tmpDeg, tmpInMin, tmpSec);
            }
            double tmpDegMinus = Math.Truncate(aValue);
            // Truncate moves toward zero, so the truncated value minus the input is a positive
            // fraction; -35.5 gives degrees -35 and 30 minutes, printed as S35°30′0″.
            double tmpMinMinus = (tmpDegMinus - aValue) * 60;

            double tmpInMinMinus = Math.Truncate(tmpMinMinus);
            double tmpSecMinus = Math.Round((tmpMinMinus - tmpInMinMinus) * 60, 1);
            CarrySeconds(ref tmpDegMinus, ref tmpInMinMinus, ref tmpSecMinus, -1);

            return string.Format("S{0}°{1:#0}′{2:#0.#}″", -tmpDegMinus, tmpInMinMinus, tmpSecMinus);
        }

        public static string Longitude2String(double aValue)
        {
            // Longitude uses the same conversion, with the letters E and W. Seconds that round to
            // 60″ carry into minutes.
            if (aValue == 0)
                return "0°0′0″";

            if (aValue > 0)
            {
                double tmpDeg = Math.Truncate(aValue);
                double tmpMin = (aValue - tmpDeg) * 60;

                double tmpInMin = Math.Truncate(tmpMin);
                double tmpSec = Math.Round((tmpMin - tmpInMin) * 60, 1);
                CarrySeconds(ref tmpDeg, ref tmpInMin, ref tmpSec, 1);

                return string.Format("E{0}°{1:#0}′{2:#0.#}″", tmpDeg, tmpInMin, tmpSec);
            }

            double tmpDegMinus = Math.Truncate(aValue);
            double tmpMinMinus = (tmpDegMinus - aValue) * 60;
           
            double tmpInMinMinus = Math.Truncate(tmpMinMinus);
            double tmpSecMinus = Math.Round((tmpMinMinus - tmpInMinMinus) * 60, 1);
            CarrySeconds(ref tmpDegMinus, ref tmpInMinMinus, ref tmpSecMinus, -1);

            return string.Format("W{0}°{1:#0}′{2:#0.#}″", -tmpDegMinus, tmpInMinMinus, tmpSecMinus);
        }

        /// <summary>
        /// Rounding can yield exactly 60.0 seconds: 10.99999 gives 59 minutes and 59.964 s, which
        /// rounds to 60, so this carries to 11°0′0″. aStep is -1 for negative inputs, so a carry
        /// makes the negative degree larger in magnitude.
        /// </summary>
        internal static void CarrySeconds(ref double aDeg, ref double aMin, ref double aSec, double aStep)
        {
            if (aSec < 60)
                return;
            aSec = 0;
            aMin++;
            if (aMin < 60)
                return;
            aMin = 0;
            aDeg += aStep;
        }
    }
}
