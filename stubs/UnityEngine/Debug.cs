// Stand-in for UnityEngine.Debug: the engine's console, written to standard output.
namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { System.Console.WriteLine(message); }
	}
}
