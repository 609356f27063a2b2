// Stand-in for the Facebook SDK for Unity, whose service and sign-in can't be had here. FB.Init makes the
// project's IOSFacebookLoader through FBComponentFactory, whose Start hands its IOSFacebook to FB.
// IOSFacebook is the service's stand-in: it logs in at once and prints the request that it would post.
using UnityEngine;

namespace Facebook
{
	public delegate void InitDelegate();

	public delegate void FacebookDelegate(FBResult result);

	public enum HttpMethod { GET, POST, DELETE }

	public class FBResult
	{
		public string Error, Text;

		public FBResult(string text, string error = null)
		{
			Text = text;
			Error = error;
		}
	}

	public interface IFacebook
	{
		bool IsLoggedIn { get; }
		void Init(InitDelegate onInitComplete);
		void Login(string scope, FacebookDelegate callback);
		void API(string query, HttpMethod method, FacebookDelegate callback, WWWForm formData);
	}

	public static class FB
	{
		static IFacebook facebook;
		static InitDelegate onInit;

		public static bool IsLoggedIn { get { return facebook != null && facebook.IsLoggedIn; } }

		public static void Init(InitDelegate onInitComplete)
		{
			onInit = onInitComplete;
			if (facebook != null && ((IOSFacebook)facebook).gameObject.activeInHierarchy)
				facebook.Init(onInit);
			else
				FBComponentFactory.GetComponent<IOSFacebookLoader>();
		}

		public static void Login(string scope, FacebookDelegate callback)
		{
			facebook.Login(scope, callback);
		}

		public static void API(string query, HttpMethod method, FacebookDelegate callback, WWWForm formData)
		{
			facebook.API(query, method, callback, formData);
		}

		public abstract class CompiledFacebookLoader : MonoBehaviour
		{
			protected abstract IFacebook fb { get; }

			void Start()
			{
				facebook = fb;
				facebook.Init(onInit);
			}
		}
	}

	public class FBComponentFactory
	{
		/// <summary>The component T on the SDK's object, made when missing.</summary>
		public static T GetComponent<T>() where T : MonoBehaviour, new()
		{
			GameObject go = GameObject.Find("UnityFacebookSDKPlugin") ?? new GameObject("UnityFacebookSDKPlugin");
			Object.DontDestroyOnLoad(go);
			return go.GetComponent<T>() ?? go.AddComponent<T>();
		}
	}

	public class IOSFacebook : MonoBehaviour, IFacebook
	{
		public bool IsLoggedIn { get; private set; }

		public void Init(InitDelegate onInitComplete)
		{
			Debug.Log("Facebook: initialized");
			onInitComplete();
		}

		/// <summary>
		/// The scope is only printed, so no permission is asked for, and the callback always gets
		/// empty Text and no Error.
		/// </summary>
		public void Login(string scope, FacebookDelegate callback)
		{
			IsLoggedIn = true;
			Debug.Log("Facebook: logged in, " + scope);
			callback(new FBResult(""));
		}

		public void API(string query, HttpMethod method, FacebookDelegate callback, WWWForm formData)
		{
			Debug.Log("Facebook: " + method + " " + query + " with " + formData.fileName + " (" + formData.contents.Length + " bytes)");
			callback(new FBResult(""));
		}
	}
}
