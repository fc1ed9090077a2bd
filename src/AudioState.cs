/// <summary>
/// A sound setting, saved as its int: turnOn is 0, turnOff is 1.
/// </summary>
public enum AudioState
{
	turnOn,
	turnOff
}
