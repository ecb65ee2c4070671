/*
 * Builds and holds one instance of each config type exposed as a Configuration property, found by
 * reflection, plus an AttributeCalculator bound to the database. The constructor fills every
 * config property with an empty instance. Load replaces each one from an XML or binary file in a
 * folder, and only after all are set calls ConstructLogicData on each, so configs can read one
 * another at that point. The static constructor runs several type initializers, and DefaultCfg
 * offers a shared instance that starts empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security;
using System.Xml;
using ProtoBuf.Meta;

namespace ClientServerCommon
{
	public class ConfigDatabase
	{
		/// <summary>
		/// Passed to ConstructLogicData to tell each config which format it came from; a config
		/// with no file is reported as XML.
		/// </summary>
		public const int XmlFileFormat = 0;
		public const int BinaryFileFormat = 1;

		/// <summary>
		/// Type models for binary decoding; Load uses the first one whose IsDefined accepts the
		/// config type.
		/// </summary>
		private static readonly TypeModel[] models = { new ClientCommon_c(), new ClientCommon_c1(), new ClientCommon_c2() };

		/// <summary>
		/// Static initializers run before the static constructor body, so this empty instance is
		/// created before the Initialize calls below.
		/// </summary>
		public static ConfigDatabase DefaultCfg { get; set; } = new ConfigDatabase();

		static ConfigDatabase()
		{
			// These run once, the first time the ConfigDatabase type is used.
			ActivityConfig.Initizlize();
			MineConfig.Initizlize();
			_TimeDurationType.Initialize();
			PropertyModifier._ValueModifyType.Initialize();
			EquipmentConfig._Type.Initialize();
			_ClientDynamicValueType.Initialize();
		}

		public ActionConfig ActionConfig { get; private set; }
		public ActivityConfig ActivityConfig { get; private set; }
		public AppleGoodConfig AppleGoodConfig { get; private set; }
		public ArenaConfig ArenaConfig { get; private set; }
		public AssetDescConfig AssetDescConfig { get; private set; }
		public AvatarConfig AvatarConfig { get; private set; }
		public CampaignConfig CampaignConfig { get; private set; }
		public EquipmentConfig EquipmentConfig { get; private set; }
		public ExceptionConfig ExceptionConfig { get; private set; }
		public GameConfig GameConfig { get; private set; }
		public GoodConfig GoodConfig { get; private set; }
		public GuideConfig GuideConfig { get; private set; }
		public GuildConfig GuildConfig { get; private set; }
		public ItemConfig ItemConfig { get; private set; }
		public LevelConfig LevelConfig { get; private set; }
		public MeltConfig MeltConfig { get; private set; }
		public MineConfig MineConfig { get; private set; }
		public MonthCardConfig MonthCardConfig { get; private set; }
		public MysteryShopConfig MysteryShopConfig { get; private set; }
		public PveConfig PveConfig { get; private set; }
		public QuestConfig QuestConfig { get; private set; }
		public SceneConfig SceneConfig { get; private set; }
		public SixDoorsConfig SixDoorsConfig { get; private set; }
		public SkillConfig SkillConfig { get; private set; }
		public StringsConfig StringsConfig { get; private set; }
		public TavernConfig TavernConfig { get; private set; }
		public TowerConfig TowerConfig { get; private set; }
		public TutorialConfig TutorialConfig { get; private set; }
		public VipConfig VipConfig { get; private set; }
		public AttributeCalculator AttributeCalculator { get; private set; }

		// Every config starts empty, so lookups answer null until Load fills them.
		public ConfigDatabase()
		{
			AttributeCalculator = new AttributeCalculator(this);
			// Covers each public property whose type derives from Configuration, so a new config
			// needs only a property here. Each such type must have a public parameterless
			// constructor, or Activator throws.
			foreach (PropertyInfo property in ConfigProperties())
				property.SetValue(this, Activator.CreateInstance(property.PropertyType), null);
		}

		// Loads each config from folder: <Name>.xml through its LoadFromXml, or else <Name>.bytes (its binary form)
		// through the model that lists it; a config with neither file stays empty. Then each constructs its logic data.
		public void Load(string folder)
		{
			var fileFormats = new Dictionary<Configuration, int>();
			foreach (PropertyInfo property in ConfigProperties())
			{
				Type type = property.PropertyType;
				string path = Path.Combine(folder, type.Name);
				var config = (Configuration)Activator.CreateInstance(type);
				int fileFormat = XmlFileFormat;
				// XML takes precedence: when both files exist, the .bytes file is ignored.
				if (File.Exists(path + ".xml"))
				{
					var document = new XmlDocument();
					document.Load(path + ".xml");
					// The XML is converted to a SecurityElement tree before the config parses it.
					config.LoadFromXml(ToSecurityElement(document.DocumentElement));
				}
				else if (File.Exists(path + ".bytes"))
				{
					fileFormat = BinaryFileFormat;
					using (var stream = File.OpenRead(path + ".bytes"))
						config = (Configuration)Array.Find(models, model => model.IsDefined(type)).Deserialize(stream, null, type);
				}
				// Every property is set before any ConstructLogicData call, so each config is in
				// place when the second loop starts.
				property.SetValue(this, config, null);
				fileFormats[config] = fileFormat;
			}
			// Dictionary enumeration order is not guaranteed, so no config can count on another
			// config's logic data being built first.
			foreach (var pair in fileFormats)
				pair.Key.ConstructLogicData(this, pair.Value);
		}

		private IEnumerable<PropertyInfo> ConfigProperties()
		{
			// GetType() returns the runtime type, so Configuration properties declared by a
			// subclass are included too.
			foreach (PropertyInfo property in GetType().GetProperties())
				if (typeof(Configuration).IsAssignableFrom(property.PropertyType))
					yield return property;
		}

		/// <summary>
		/// Copies an XmlElement tree into SecurityElement form: the name, the attributes, the child
		/// elements recursively, and the text and CDATA nodes joined into Text. Values are escaped
		/// because SecurityElement rejects raw XML special characters. Comments and other node
		/// kinds are dropped.
		/// </summary>
		private static SecurityElement ToSecurityElement(XmlElement xml)
		{
			var element = new SecurityElement(xml.Name);
			foreach (XmlAttribute attribute in xml.Attributes)
				element.AddAttribute(attribute.Name, SecurityElement.Escape(attribute.Value));
			foreach (XmlNode node in xml.ChildNodes)
			{
				if (node is XmlElement)
					element.AddChild(ToSecurityElement((XmlElement)node));
				else if (node is XmlText || node is XmlCDataSection)
					element.Text = SecurityElement.Escape(element.Text + node.Value);
			}
			return element;
		}
	}
}
