// Stand-in for the social network's plugin: no network. It notes what the game asked of it.
public static class FacebookUnityPlugin
{
	public static bool logEnabled;
	public static string appId;
	/// <summary>The last photo posted.</summary>
	public static byte[] photo;

	public static void EnableLog() { logEnabled = true; }
	public static void Init(string appId, string[] permissions) { FacebookUnityPlugin.appId = appId; }
	public static void PostPhoto(byte[] bytes) { photo = bytes; }
}
