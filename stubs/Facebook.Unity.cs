// Stand-in for the Facebook SDK, a sign-in and share service that can't be had here: no network;
// a login succeeds, and a share is never cancelled nor fails and answers with what was shared.
using System;
using System.Collections.Generic;

namespace Facebook.Unity {
	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public interface IResult {
		bool Cancelled { get; }
		string Error { get; }
		IDictionary<string, object> ResultDictionary { get; }
	}

	public interface ILoginResult : IResult { }

	public interface IShareResult : IResult { }

	class Result : ILoginResult, IShareResult {
		public bool Cancelled { get { return false; } }
		public string Error { get { return null; } }
		public IDictionary<string, object> ResultDictionary { get; set; }
	}

	public static class FB {
		public static bool IsLoggedIn { get; private set; }

		public static void Init(Action onInitComplete, Action<bool> onHideUnity) {
			// Calls back at once and never calls onHideUnity, whereas the SDK may take time to
			// initialise and can call onHideUnity when its dialogs cover the game.
			onInitComplete();
		}

		public static void LogOut() {
			IsLoggedIn = false;
		}

		public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback) {
			IsLoggedIn = true;
			callback(new Result { ResultDictionary = new Dictionary<string, object> { { "permissions", permissions } } });
		}

		public static void ShareLink(Uri contentURL, string contentTitle, string contentDescription, Uri photoURL, FacebookDelegate<IShareResult> callback) {
			callback(new Result { ResultDictionary = new Dictionary<string, object> {
				{ "link", contentURL }, { "title", contentTitle }, { "description", contentDescription }, { "picture", photoURL } } });
		}

		public static void FeedShare(string toId, Uri link, string linkName, string linkCaption, string linkDescription, Uri picture, string mediaSource, FacebookDelegate<IShareResult> callback) {
			callback(new Result { ResultDictionary = new Dictionary<string, object> {
				{ "link", link }, { "name", linkName }, { "caption", linkCaption }, { "description", linkDescription }, { "picture", picture } } });
		}
	}
}
