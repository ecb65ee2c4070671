/// <summary>
/// Plays the game's sounds. This build has no audio output, so a played sound is only logged.
/// </summary>
public class AudioManager
{
	public static readonly AudioManager Instance = new AudioManager();

	public void PlaySound(string name, float delay)
	{
		GameCore.Logger.Log("AudioManager.PlaySound " + name);
	}
}
