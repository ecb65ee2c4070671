/// <summary>
/// Kinds of PVP scene.
/// </summary>
public class PvpScene
{
	public enum Type
	{
		SinglePVP = 1,
	}
}
