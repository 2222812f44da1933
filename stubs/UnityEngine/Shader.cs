// Stand-in for the Unity engine: shaders. Nothing is drawn; the global detail limit is kept so the
// scripts can set and read it.
namespace UnityEngine
{
	public class Shader : Object
	{
		public static int globalMaximumLOD = int.MaxValue;
	}
}
