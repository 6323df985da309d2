namespace LitJson
{
	// The following class exists to encapsulate static state.
	public static class JsonThreadSafety
	{
		internal static JsonThreadSafetyChangeEvent changed;
		internal static bool threadSafe;

		// This operation is not THREAD-SAFE! Do not use it and do not set
		// the ThreadSafe property if there are any static mappings already
		// established.
		public static bool ThreadSafe
		{
			get { return threadSafe; }
			// Returning early when the value is unchanged means subscribers are notified only on
			// an actual change.
			set
			{
				// (Optimization) Prevent duplicate calls.
				if (threadSafe == value) return;
				threadSafe = value;

				// `ThreadSafe`'s setter may be called on another thread;
				// we live with the consequences being in-line with
				// MSDN's guidance on thread-safety for C#:
				// "Always make static members thread safe."
				//
				// For more information:
				// http://msdn.microsoft.com/en-us/library/ms182512.aspx
				if (changed != null) changed(value);
			}
		}

		internal static event JsonThreadSafetyChangeEvent onThreadSafeChanged
		{
			// A new handler is invoked once with the current setting before it is added, so it
			// starts in sync. A null handler throws here.
			add { value(threadSafe); changed += value; }
			remove { changed -= value; }
		}
	}
}
