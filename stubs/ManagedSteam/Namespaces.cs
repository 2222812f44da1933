// Stand-in for the ManagedSteam / Steamworks plug-in: the namespaces that the scripts name.
namespace ManagedSteam.Collections { }
namespace ManagedSteam.CallbackEnums { }
namespace Steamworks { }
