using System;
using System.Globalization;

namespace Main.Util {
	public static class NumberFormatter {
		private static readonly string[] units = { "K", "M", "B", "T" };

		/// <summary>
		/// Under 1000 as digits; above with K, M, B or T and up to two decimals, cut, not rounded:
		/// 1500 gives 1.5K, 1999 gives 1.99K.
		/// </summary>
		public static string format (long value) {
			if (value < 1000) {
				return "" + value;
			}
			int unit = 0;
			long divisor = 1000;
			while (unit < units.Length - 1 && value >= divisor * 1000) {
				unit++;
				divisor *= 1000;
			}
			decimal shown = Math.Floor (value * 100m / divisor) / 100;
			return shown.ToString ("0.##", CultureInfo.InvariantCulture) + units [unit];
		}
	}
}
