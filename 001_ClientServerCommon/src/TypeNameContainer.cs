using System.Collections.Generic;

namespace ClientServerCommon
{
	// Name registry of one family of int constants (T is the family's class).
	public class TypeNameContainer<T>
	{
		private static readonly Dictionary<string, int> name_TypeMap = new Dictionary<string, int>();
		private static readonly Dictionary<int, string> type_NameMap = new Dictionary<int, string>();
		private static readonly Dictionary<int, string> type_DisplayNameMap = new Dictionary<int, string>();

		public static bool RegisterType(string name, int type, string displayName = null)
		{
			if (name_TypeMap.ContainsKey(name) || type_NameMap.ContainsKey(type))
				return false;
			name_TypeMap.Add(name, type);
			type_NameMap.Add(type, name);
			type_DisplayNameMap[type] = displayName ?? name;
			return true;
		}

		public static int Parse(string name, int defaultType)
		{
			int type;
			return name != null && name_TypeMap.TryGetValue(name, out type) ? type : defaultType;
		}

		public static string GetNameByType(int type)
		{
			string name;
			return type_NameMap.TryGetValue(type, out name) ? name : "";
		}

		// The display name's text in cfgDB's strings config, or the display name itself when it has none.
		public static string GetDisplayNameByType(int type, ConfigDatabase cfgDB)
		{
			string name;
			if (!type_DisplayNameMap.TryGetValue(type, out name))
				return "";
			return cfgDB.StringsConfig.GetString(name) ?? name;
		}
	}
}
