// Stand-in for the KPL runtime's TimerLibrary, written from this program's calls.
using System.Diagnostics;

namespace TimerLibrary
{
	public class Timer
	{
		private readonly Stopwatch watch = new Stopwatch();

		/// <summary>Seconds since Start or the last Reset.</summary>
		public double Elapsed
		{
			get { return watch.Elapsed.TotalSeconds; }
		}

		public void Start()
		{
			watch.Start();
		}

		public void Reset()
		{
			watch.Restart();
		}
	}
}
