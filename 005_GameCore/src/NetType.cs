/// <summary>
/// The transport a server connection uses.
/// </summary>
public enum NetType
{
	Tcp,
}
