// Stand-in of the Unity engine (not Unity itself): WWW/WWWForm over HttpClient and local files,
// and the phone's pay activity behind AndroidJavaClass/AndroidJavaObject.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));
		public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString());
	}

	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task<(string text, byte[] bytes, string error)> request;

		public WWW(string url) : this(url, null) { }
		public WWW(string url, WWWForm form) { request = Fetch(url, form); }

		/// <summary>A player's frame lasts 1/30 s of real time: a pending request gets that long to finish each time it is asked.</summary>
		public bool isDone => request.IsCompleted || Task.WaitAny(new Task[] { request }, TimeSpan.FromSeconds(Time.FrameLength)) == 0;
		public string error => isDone ? request.Result.error : null;
		public string text => isDone ? request.Result.text ?? "" : "";
		public Texture2D texture => new Texture2D { name = "downloaded" };

		/// <summary>GAME_SERVER_URL (e.g. http://127.0.0.1:8085) replaces the scheme and host of every http URL.</summary>
		internal static string Route(string url)
		{
			var server = Environment.GetEnvironmentVariable("GAME_SERVER_URL");
			if (string.IsNullOrEmpty(server) || !url.StartsWith("http")) return url;
			var u = new Uri(url);
			return server.TrimEnd('/') + u.PathAndQuery;
		}

		static async Task<(string, byte[], string)> Fetch(string url, WWWForm form)
		{
			if (url.StartsWith("file://"))
			{
				var path = url.Substring("file://".Length);
				if (!File.Exists(path)) return (null, null, "Couldn't open file " + path);
				var bytes = await File.ReadAllBytesAsync(path);
				return (null, bytes, null);
			}
			var target = Route(url);
			var body = form == null ? "" : string.Join("&", form.fields.Select(f => f.Key + "=" + f.Value));
			Engine.Log("http", $"{(form == null ? "GET" : "POST")} {target} {body}");
			try
			{
				using var answer = form == null ? await client.GetAsync(target)
					: await client.PostAsync(target, new FormUrlEncodedContent(form.fields));
				var text = await answer.Content.ReadAsStringAsync();
				Engine.Log("http", $"answer {(int)answer.StatusCode} {text}");
				return answer.IsSuccessStatusCode ? (text, null, null) : (text, null, $"{(int)answer.StatusCode} {answer.ReasonPhrase}");
			}
			catch (Exception e)
			{
				Engine.Log("http", "failed: " + e.Message);
				return (null, null, e.Message);
			}
		}
	}

	public class AndroidJavaObject
	{
		/// <summary>Only a test's own call may make the pay stand-in answer paid; the game never does.</summary>
		public static string PayAnswer = "0";
		public void Call(string methodName, params object[] args)
		{
			Engine.Log("pay", $"{methodName}({string.Join(", ", args)})");
			if (methodName != "StartPayActivity") return;
			// The phone answers the way its pay activity would: a message to the "Main Camera" object.
			Engine.Log("pay", "answer " + PayAnswer);
			GameObject.Find("Main Camera")?.SendMessage("onPayResult", PayAnswer);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { }
		public T GetStatic<T>(string fieldName) where T : class => new AndroidJavaObject() as T;
	}
}
