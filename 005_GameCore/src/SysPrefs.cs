using System;
using System.IO;

/// <summary>
/// The client's preferences kept between runs: whether this device has an account, and its name.
/// </summary>
public class SysPrefs
{
	private static readonly string FilePath = Path.Combine(AppContext.BaseDirectory, "SysPrefs.txt");
	private static SysPrefs inst;

	public bool HavAccount { get; set; }
	public string UserName { get; set; } = string.Empty;

	public static SysPrefs Inst
	{
		get
		{
			if (inst == null)
			{
				inst = new SysPrefs();
				if (File.Exists(FilePath))
				{
					string[] lines = File.ReadAllLines(FilePath);
					inst.HavAccount = lines.Length > 1 && bool.Parse(lines[0]);
					inst.UserName = lines.Length > 1 ? lines[1] : string.Empty;
				}
			}
			return inst;
		}
	}

	public void Save()
	{
		File.WriteAllLines(FilePath, new string[] { HavAccount.ToString(), UserName });
	}
}
