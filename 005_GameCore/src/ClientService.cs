/// <summary>
/// Client-side service ids: the functions that a player level opens.
/// </summary>
public static class ClientService
{
	public static class FunctionOpen
	{
		public const int CREATE_GUILD = 1;
	}
}
