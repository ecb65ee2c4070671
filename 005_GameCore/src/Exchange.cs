namespace WeldaNix.ClientClass
{
	/// <summary>
	/// One exchange of an activity.
	/// </summary>
	public class Exchange
	{
	}
}
