// Namespaces that the files import and that hold nothing of their own.
namespace WeldaNix.UI.Common { }
namespace WeldaNix.UI.Event { }
namespace WeldaNix.ClientHelper { }
namespace WeldaNix.Gfx { }
namespace WeldaNix.ErrorCode { }
namespace ClientServerCommon.GuildCombat { }
namespace ClientServerCommon.Missions { }
namespace Protocols { }
namespace ClientCommon { }
namespace ClientHelper { }
namespace ClientClass { }
namespace U3D_Render { }
namespace StaticConfig { }
namespace StaticConfigSkillRelated { }
namespace StaticConfigItemRelated { }
namespace Proto { }
namespace GameLogic { }
