// Stand-in for the Soomla SDK (core): its logging helper, writing to the engine's log.
using UnityEngine;

namespace Soomla
{
	public static class SoomlaUtils
	{
		public static void LogDebug(string tag, string message)
		{
			Debug.Log(tag + " " + message);
		}
	}
}
