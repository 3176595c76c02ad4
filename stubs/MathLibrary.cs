// Stand-in for the KPL runtime's MathLibrary, written from this program's calls.
namespace MathLibrary
{
	public static class Math
	{
		private static readonly System.Random random = new System.Random();

		/// <summary>A whole number from min to max, both included.</summary>
		public static int Random(int min, int max)
		{
			return random.Next(min, max + 1);
		}

		public static double RandomDecimal(double min, double max)
		{
			return min + random.NextDouble() * (max - min);
		}

		public static double Max(double a, double b)
		{
			return System.Math.Max(a, b);
		}

		public static double Min(double a, double b)
		{
			return System.Math.Min(a, b);
		}

		public static double Round(double value)
		{
			return System.Math.Round(value);
		}

		public static double Sqrt(double value)
		{
			return System.Math.Sqrt(value);
		}
	}
}
