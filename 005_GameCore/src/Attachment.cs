namespace WeldaNix.ClientClass
{
	/// <summary>
	/// One attachment of a mail or a daily reward.
	/// </summary>
	public class Attachment
	{
		public int Id { get; set; }
	}
}
