/*
 * Tracks which configuration version of a setup is current. Increment marks any previous version
 * stale, detaches it and clears the setup's cached in-game state before installing a fresh one. A
 * null return means the setup failed its truth test.
 */
namespace Facepunch.Movement
{
	internal class ConfigurationVersion
	{
		public bool STALE;
		public MovementAnimationSetup SETUP;

		private ConfigurationVersion() { }

		public static ConfigurationVersion Increment(MovementAnimationSetup setup)
		{
			if (Decrement(setup, false))
				return setup.currentVersion = new ConfigurationVersion() { STALE = false, SETUP = setup };

			return null;
		}

		public static bool Decrement(MovementAnimationSetup setup, bool shuttingDown)
		{
			if (setup)
			{
				if (setup.currentVersion != null)
				{
					ConfigurationVersion v = setup.currentVersion;
					setup.currentVersion = null;

					v.STALE = true;
					v.SETUP = null;
					setup._ingame_conf = null;
					// Passing shuttingDown as true leaves both in-game flags set; Increment passes
					// false, so both are cleared.
					setup._ingame = setup._ingame_failure = shuttingDown;
				}

				return true;
			}

			return false;
		}
	}
}
