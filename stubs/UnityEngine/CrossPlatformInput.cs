// Stand-in for the Standard Assets' CrossPlatformInputManager: the on-screen controls (here the
// host) set each axis with SetAxis, and the scripts read it with GetAxis, 0 until it is set.
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static float GetAxis(string name) => axes.TryGetValue(name, out var value) ? value : 0;

		public static void SetAxis(string name, float value)
		{
			axes[name] = value;
		}
	}
}
