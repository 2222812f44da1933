// Stand-in for the Behave AI plug-in: the namespace that the scripts name.
namespace Behave.Runtime { }
