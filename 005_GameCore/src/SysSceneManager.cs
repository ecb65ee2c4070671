using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Loads the game's scenes (levels). With no scene art a level holds nothing; loading it only
/// takes a frame and marks it loaded.
/// </summary>
public class SysSceneManager
{
	private static readonly SysSceneManager inst = new SysSceneManager();
	private readonly List<string> loadedLevels = new List<string>();

	public static SysSceneManager Inst
	{
		get { return inst; }
	}

	public bool IsLevelLoaded(string levelName)
	{
		return loadedLevels.Contains(levelName);
	}

	/// <summary>
	/// A coroutine step: yield it to wait until the level is loaded. The new level replaces the
	/// loaded one.
	/// </summary>
	public IEnumerator LoadLevelAsync(string levelName)
	{
		yield return null;
		loadedLevels.Clear();
		loadedLevels.Add(levelName);
	}
}
