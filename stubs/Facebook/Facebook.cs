// Stand-in for the Facebook SDK (FB, FBResult, Facebook.HttpMethod): a local sign-in with no network; the login answers on a later frame, every other callback at once.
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

	// Logs a local user in with the asked permissions, printing one line; as a sign-in service does,
	// the user is logged in and the callback answered on a later frame.
	public static void Login(string scope = "", FacebookDelegate callback = null)
	{
		System.Console.WriteLine("FB.Login: " + scope);
		GameObject answer = new GameObject("FB.Login answer");
		answer.AddComponent<FBLoginAnswer>().answer = () =>
		{
			IsLoggedIn = true;
			callback?.Invoke(new FBResult("logged in with " + scope, null));
		};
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

// Answers a login in its first Update, then goes away.
class FBLoginAnswer : MonoBehaviour
{
	internal System.Action answer;

	void Update()
	{
		Destroy(gameObject);
		answer();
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
