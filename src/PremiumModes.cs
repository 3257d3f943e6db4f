/// <summary>
/// Lists five premium modes, implicitly numbered from zero (PistolMode) to four (MeleeMode).
/// </summary>
public enum PremiumModes
{
	PistolMode,
	RifleMode,
	RPGMode,
	SniperMode,
	MeleeMode
}
