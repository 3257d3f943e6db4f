/// <summary>
/// Enumerates background kinds; its single member, Default, has the underlying value zero.
/// </summary>
public enum BackgroundTypes
{
	Default
}
