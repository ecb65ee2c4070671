using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Security;
using ProtoBuf;

namespace ClientServerCommon
{
	public class Configuration
	{
		// Configs without a loader of their own read their members straight from the XML (see LoadMembersFromXml).
		public virtual void LoadFromXml(SecurityElement element)
		{
			if (element.Tag == GetType().Name)
				LoadMembersFromXml(element, this);
		}

		public virtual void ConstructLogicData(ConfigDatabase cfgDB, int fileFormat)
		{
		}

		// Fills the [ProtoMember] properties of target from element, matching names case-insensitively: a scalar from the
		// attribute (or child element text) of its name; a class member from the child element of its name; a list from
		// every child element named like the list or like its element type. Numbers are decimal, or hex after "0x".
		public static T LoadMembersFromXml<T>(SecurityElement element, T target)
		{
			foreach (PropertyInfo property in target.GetType().GetProperties())
			{
				if (!property.IsDefined(typeof(ProtoMemberAttribute), true))
					continue;
				Type type = property.PropertyType;
				IList list = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(System.Collections.Generic.List<>) ? (IList)property.GetValue(target, null) : null;
				Type itemType = list != null ? type.GetGenericArguments()[0] : type;
				bool scalar = itemType.IsPrimitive || itemType == typeof(string);
				if (list == null && scalar)
				{
					string text = GetAttribute(element, property.Name);
					if (text != null)
						property.SetValue(target, ParseValue(text, type), null);
				}
				if (element.Children == null)
					continue;
				foreach (SecurityElement child in element.Children)
				{
					bool named = string.Equals(child.Tag, property.Name, StringComparison.OrdinalIgnoreCase);
					if (list != null && (named || child.Tag == itemType.Name))
						list.Add(scalar ? ParseValue(child.Text ?? GetAttribute(child, "value"), itemType) : LoadMembersFromXml(child, Activator.CreateInstance(itemType)));
					else if (named && scalar)
						property.SetValue(target, ParseValue(child.Text, type), null);
					else if (named)
						property.SetValue(target, LoadMembersFromXml(child, Activator.CreateInstance(type)), null);
				}
			}
			return target;
		}

		private static string GetAttribute(SecurityElement element, string name)
		{
			if (element.Attributes != null)
				foreach (DictionaryEntry attribute in element.Attributes)
					if (string.Equals((string)attribute.Key, name, StringComparison.OrdinalIgnoreCase))
						return element.Attribute((string)attribute.Key);
			return null;
		}

		private static object ParseValue(string text, Type type)
		{
			text = text == null ? "" : text.Trim();
			if (type == typeof(string))
				return text;
			if (type == typeof(bool))
				return StrParser.ParseBool(text);
			if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
			{
				// An id such as 0xFF000001 keeps its bits in an int.
				long value = long.Parse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
				return type == typeof(int) ? unchecked((int)value) : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
			}
			return text.Length == 0 ? Activator.CreateInstance(type) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
		}
	}
}
