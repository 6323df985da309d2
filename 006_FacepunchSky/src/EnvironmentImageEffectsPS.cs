namespace Facepunch.Sky
{
	/// <summary>
	/// The passes of the droplet composite material that EnvironmentImageEffects runs.
	/// </summary>
	public enum EnvironmentImageEffectsPS
	{
		Clear = 0,
		Fade = 1,
		Composite = 2
	}
}
