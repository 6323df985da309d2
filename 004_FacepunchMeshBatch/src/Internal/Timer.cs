using System;
using System.Diagnostics;

namespace Facepunch.MeshBatch.Internal
{
	/// <summary>
	/// A stopwatch held by value: Start and Stop add up the running spans, and a copy keeps timing
	/// on its own.
	/// </summary>
	internal struct Timer
	{
		private long StartStamp;
		private long Stamps;
		private bool Running;

		/// <summary>A stopped timer at zero.</summary>
		public static Timer Reset { get { return default(Timer); } }

		/// <summary>A timer at zero that is already running.</summary>
		public static Timer Restart { get { Timer timer = default(Timer); timer.Start(); return timer; } }

		public void Start()
		{
			if (!Running)
			{
				StartStamp = Stopwatch.GetTimestamp();
				Running = true;
			}
		}

		public void Stop()
		{
			if (Running)
			{
				Stamps += Stopwatch.GetTimestamp() - StartStamp;
				Running = false;
			}
		}

		public TimeSpan Elapsed
		{
			get
			{
				long stamps = Running ? Stamps + (Stopwatch.GetTimestamp() - StartStamp) : Stamps;
				return TimeSpan.FromTicks((long)(stamps * ((double)TimeSpan.TicksPerSecond / Stopwatch.Frequency)));
			}
		}
	}
}
