// Stand-in for UnityEngine's WWW and WWWForm: real HTTP in the background with HttpClient; GAME_SERVER_URL redirects every URL to the local server.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		internal readonly List<(string field, byte[] contents, string fileName)> files = new List<(string, byte[], string)>();

		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
		public void AddBinaryData(string fieldName, byte[] contents, string fileName) { files.Add((fieldName, contents, fileName)); }

		internal HttpContent Content()
		{
			if (files.Count == 0) return new FormUrlEncodedContent(fields);
			MultipartFormDataContent content = new MultipartFormDataContent();
			foreach (KeyValuePair<string, string> f in fields) content.Add(new StringContent(f.Value), f.Key);
			foreach (var f in files) content.Add(new ByteArrayContent(f.contents), f.field, f.fileName);
			return content;
		}
	}

	public sealed class WWW : YieldInstruction
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

		volatile bool done;
		byte[] body = new byte[0];
		string failure;
		bool image;
		Texture2D tex;
		readonly string url;

		public WWW(string url) : this(url, null) { }

		// Requests still on their way; the host waits for them before each frame.
		internal static int pending;

		public WWW(string url, WWWForm form)
		{
			this.url = url;
			string target = Redirect(url);
			Interlocked.Increment(ref pending);
			Task.Run(() => Fetch(target, form));
		}

		public bool isDone { get { return done; } }
		public string error { get { return done ? failure : null; } }
		public string text { get { return done ? Encoding.UTF8.GetString(body) : ""; } }

		// A blank texture, named after the URL asked for, when the answer was an image.
		public Texture2D texture
		{
			get
			{
				if (done && image && (object)tex == null) tex = new Texture2D(2, 2) { name = url };
				return tex;
			}
		}

		internal override bool IsDone { get { return done; } }

		// GAME_SERVER_URL replaces scheme, host and port; path and query stay exactly as written.
		static string Redirect(string url)
		{
			string server = Environment.GetEnvironmentVariable("GAME_SERVER_URL");
			int scheme = url.IndexOf("://", StringComparison.Ordinal);
			if (string.IsNullOrEmpty(server) || scheme < 0) return url;
			int rest = url.IndexOfAny(new[] { '/', '?', '#' }, scheme + 3);
			return server.TrimEnd('/') + (rest < 0 ? "" : url.Substring(rest));
		}

		async Task Fetch(string target, WWWForm form)
		{
			try
			{
				using (HttpResponseMessage answer = form == null ? await client.GetAsync(target) : await client.PostAsync(target, form.Content()))
				{
					body = await answer.Content.ReadAsByteArrayAsync();
					string type = answer.Content.Headers.ContentType?.MediaType;
					image = type != null && type.StartsWith("image/", StringComparison.Ordinal);
					if (!answer.IsSuccessStatusCode) failure = (int)answer.StatusCode + " " + answer.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				failure = e.Message;
			}
			done = true;
			Interlocked.Decrement(ref pending);
		}
	}
}
