/*
 * Keeps the player's integration welfare level entries and looks one up by id.
 */
using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The player's integration welfare levels.
	/// </summary>
	public class IntegrationWelfareInfoList
	{
		public List<IntegrationWelfareInfo> IntegrationWelfareInfos { get; set; } = new List<IntegrationWelfareInfo>();
		/// <summary>
		/// Returns the first entry with the id, or null when none matches.
		/// </summary>
		public IntegrationWelfareInfo GetIntegrationWelfareInfoById(int id) { return IntegrationWelfareInfos.Find(i => i.Id == id); }
	}
}
