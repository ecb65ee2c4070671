// Namespaces that the files import and that hold nothing of their own yet.
namespace WeldaNix.UI.Common { }
namespace WeldaNix.UI.Event { }
namespace WeldaNix.ClientClass { }
namespace WeldaNix.ClientHelper { }
namespace ClientServerCommon { }
