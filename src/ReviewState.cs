/// <summary>
/// The review setting, kept as an int: Off is 0, On is 1.
/// </summary>
public enum ReviewState
{
	Off,
	On
}
