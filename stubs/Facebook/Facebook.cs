// Stand-in for the Facebook SDK (FB, FBResult, Facebook.HttpMethod): a local sign-in with no network; every callback is called at once.
using Facebook;
using UnityEngine;

namespace Facebook
{
	public enum HttpMethod { POST }

	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isGameShown);
	public delegate void FacebookDelegate(FBResult result);
}

public sealed class FB
{
	public static bool IsInitialized { get; private set; }
	public static bool IsLoggedIn { get; private set; }

	public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null, string authResponse = null)
	{
		IsInitialized = true;
		onInitComplete?.Invoke();
	}

	// Logs a local user in with the asked permissions, printing one line.
	public static void Login(string scope = "", FacebookDelegate callback = null)
	{
		System.Console.WriteLine("FB.Login: " + scope);
		IsLoggedIn = true;
		callback?.Invoke(new FBResult("logged in with " + scope, null));
	}

	public static void Logout()
	{
		IsLoggedIn = false;
	}

	// Prints one line with the method, the query and the posted fields (a picture by its file name), then
	// answers with a text naming the method, the endpoint and the posted form fields.
	public static void API(string query, HttpMethod method, FacebookDelegate callback = null, WWWForm formData = null)
	{
		string text = method + " " + query;
		string posted = text;
		if (formData != null)
		{
			foreach (var f in formData.files)
			{
				text += " " + f.field;
				posted += " " + f.field + "=" + f.fileName;
			}
			foreach (var f in formData.fields)
			{
				text += " " + f.Key;
				posted += " " + f.Key + "=" + f.Value;
			}
		}
		System.Console.WriteLine("FB.API: " + posted);
		callback?.Invoke(new FBResult(text, null));
	}
}

public class FBResult
{
	public string Text { get; private set; }
	public string Error { get; private set; }
	public Texture2D Texture { get; private set; }

	internal FBResult(string text, string error)
	{
		Text = text;
		Error = error;
	}
}
