using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The goods of the shops, as the server last listed them.
	/// </summary>
	public class GoodsAttrib
	{
		public List<Goods> Goods { get; set; } = new List<Goods>();
	}
}
