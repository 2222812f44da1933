// Stand-in for the ManagedSteam / Steamworks plug-in: the namespaces that the scripts name.
namespace ManagedSteam { }
namespace ManagedSteam.SteamTypes { }
namespace ManagedSteam.Collections { }
namespace ManagedSteam.CallbackStructures { }
namespace ManagedSteam.CallbackEnums { }
namespace Steamworks { }
