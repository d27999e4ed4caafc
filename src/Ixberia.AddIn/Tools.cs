/*
 * Derives an effective area: width 300 and height 400 give (120000 − 10500 − 1350) / 1000000 =
 * 0.10815, rounded to 0.108, plus 0.001 = 0.109.
 */
using System;

namespace Ixberia.AddIn
{
	public static class Tools
	{
		/// <summary>
		/// Calculates how grids may fit in flap
		/// </summary>
		/// <param name="width">width of the flap</param>
		/// <param name="height">height of the flap</param>
		/// <returns>active surface</returns>
		public static double GetFlapEffectiveArea(double width, double height)
		{
			return Math.Round((width * height - width * 35d - 1350) / 1000000, 3) + 0.001;
		}
	}
}
