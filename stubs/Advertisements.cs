// Stand-in for Unity Ads (UnityEngine.Advertisements): no video is played; the viewer's outcome is
// whatever the host or a test sets in viewerResult, and ready says whether a video is loaded.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult {
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		public static bool ready = true;
		public static ShowResult viewerResult = ShowResult.Finished;

		public static bool IsReady(string placementId) {
			return ready;
		}

		public static void Show(string placementId, ShowOptions options) {
			Console.WriteLine("[ads] video " + placementId + " shown: " + viewerResult);
			options.resultCallback(viewerResult);
		}
	}
}
