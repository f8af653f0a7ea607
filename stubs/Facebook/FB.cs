// Stand-in for the Facebook SDK (a sign-in service, not rebuilt here): Init finishes at once and
// calls back; no one is ever signed in.
using UnityEngine;

namespace Facebook
{
	public delegate void InitDelegate();

	public delegate void HideUnityDelegate(bool isUnityShown);

	public static class FB
	{
		public static bool IsLoggedIn { get { return false; } }

		public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null, string authResponse = null)
		{
			if (onInitComplete != null)
				onInitComplete();
		}
	}

	public static class FbDebug
	{
		public static void Log(string msg)
		{
			Debug.Log(msg);
		}
	}
}
