namespace ClientServerCommon
{
	// Names of the values the client keeps on the server for itself (Player.ClientDynamicValue).
	public class _ClientDynamicValueType : TypeNameContainer<_ClientDynamicValueType>
	{
		public const int Unknown = 0;
		public const int LastRandAvatarResId = 3;

		public static bool Initialize()
		{
			return RegisterType(@"LastRandAvatarResId", LastRandAvatarResId);
		}
	}
}
