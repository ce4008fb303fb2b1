// Stand-in of the ShareSDK social-share plug-in (not the plug-in itself): the share view logs what
// it was asked to share and answers Success with that content, as a user who shares would.
using System.Collections;
using UnityEngine;

namespace cn.sharesdk.unity3d
{
	public enum PlatformType { Any = 0 }
	public enum ResponseState { Begin = 0, Success = 1, Fail = 2, Cancel = 3 }
	public delegate void ShareResultEvent(ResponseState state, PlatformType type, Hashtable shareInfo, Hashtable error, bool end);

	public static class ShareSDK
	{
		public static void showShareView(PlatformType platform, Hashtable content, ShareResultEvent resultHandler)
		{
			Engine.Log("share", MiniJSON.jsonEncode(content));
			resultHandler(ResponseState.Success, platform, content, null, true);
		}
	}
}

// Stand-in of the MiniJSON helper that ships with the plug-in, handing on to System.Text.Json.
public static class MiniJSON
{
	public static string jsonEncode(object json)
	{
		if (json is Hashtable table)
		{
			var plain = new System.Collections.Generic.SortedDictionary<string, object>();
			foreach (DictionaryEntry e in table) plain[e.Key.ToString()] = e.Value;
			json = plain;
		}
		return System.Text.Json.JsonSerializer.Serialize(json, new System.Text.Json.JsonSerializerOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping });
	}
}
