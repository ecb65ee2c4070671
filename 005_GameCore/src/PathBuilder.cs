/// <summary>
/// Builds asset paths from their parts.
/// </summary>
public static class PathBuilder
{
	public static string Combine(string[] parts)
	{
		return string.Join("/", parts);
	}
}
