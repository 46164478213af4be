// Stand-in for the Facebook SDK (FB, FBResult, IFacebook, IOSFacebook, FBComponentFactory): sign-in is not rebuilt.
// FB loads its IFacebook through the game's Facebook.IOSFacebookLoader on first use; IOSFacebook, the native SDK's
// stand-in, logs in at once and keeps each post's query, method and form.
using System;
using System.Collections.Generic;
using UnityEngine;

public class FB {

	static Facebook.IFacebook facebook;

	static Facebook.IFacebook Loaded {
		get {
			if (facebook == null)
				new GameObject ("FacebookLoader").AddComponent<Facebook.IOSFacebookLoader> ();
			return facebook;
		}
	}

	public static bool IsLoggedIn {
		get { return Loaded.IsLoggedIn; }
	}

	public static void Login (string scope, Action<FBResult> callback) {
		Loaded.Login (scope, callback);
	}

	public static void API (string query, Facebook.HttpMethod method, Action<FBResult> callback, WWWForm formData) {
		Loaded.API (query, method, callback, formData);
	}

	public abstract class CompiledFacebookLoader : MonoBehaviour {

		protected abstract Facebook.IFacebook fb { get; }

		protected void Awake () {
			facebook = fb;
		}
	}
}

public class FBResult {
	public string Error;
}

namespace Facebook
{
	public enum HttpMethod { GET, POST }

	public enum IfNotExist { AddNew }

	public interface IFacebook {
		bool IsLoggedIn { get; }
		void Login (string scope, Action<FBResult> callback);
		void API (string query, HttpMethod method, Action<FBResult> callback, WWWForm formData);
	}

	public class IOSFacebook : MonoBehaviour, IFacebook {

		public readonly Asked asked = new Asked ("IOSFacebook");
		public readonly List<WWWForm> forms = new List<WWWForm> ();

		public bool IsLoggedIn { get; private set; }

		/// <summary>
		/// Logs in at once and calls back before returning, with no error, unlike the Facebook SDK,
		/// which asks the user and answers later.
		/// </summary>
		public void Login (string scope, Action<FBResult> callback) {
			asked.Log ("Login(" + scope + ")");
			IsLoggedIn = true;
			callback (new FBResult ());
		}

		/// <summary>
		/// Sends nothing and calls back before returning with no error, unlike the SDK, which posts
		/// over the network and answers later.
		/// </summary>
		public void API (string query, HttpMethod method, Action<FBResult> callback, WWWForm formData) {
			asked.Log ("API(" + query + ", " + method + ")");
			forms.Add (formData);
			callback (new FBResult ());
		}
	}

	public class FBComponentFactory {

		static GameObject manager;

		public static T GetComponent<T> (IfNotExist ifNotExist) where T : Component, new () {
			if (manager == null)
				manager = new GameObject ("FacebookManager");
			return manager.GetComponent<T> () ?? manager.AddComponent<T> ();
		}
	}
}
