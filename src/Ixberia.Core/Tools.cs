/*
 * Computes a damper's effective cross-section area from its width and height with one fixed
 * formula.
 */
using System;

namespace Ixberia.Core
{
    public static class Tools
    {
        /// <summary>
        /// Расчет эффективной площади для откатных огнезащитных шиберов
        /// </summary>
        /// <param name="width">ширина шибера</param>
        /// <param name="height">высота шибера</param>
        /// <returns>эффективную площадь сечения шибера</returns>
        public static double GetFlapEffectiveArea(double width, double height)
        {
            // Example: 400 by 300 gives (120000 - 14000 - 1350) / 1000000 = 0.10465, rounded to
            // 0.105, plus 0.001 = 0.106.
            return Math.Round((width * height - width * 35 - 1350) / 1000000.0, 3) + 0.001;
        }
    }
}
