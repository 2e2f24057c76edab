/*
 * Lazily creates one shared WebViewObject on a new GameObject and holds a shared counter that
 * NewsWebView increments.
 */
using UnityEngine;

public static class WebViewManager {

	private static WebViewObject webview;
	public static WebViewObject WebView{

		get {
			if(webview == null){
				webview = new GameObject("WebViewObject").AddComponent<WebViewObject>();

			}
			return webview;
		}
	}

	private static int count;

	public static int Count{

		get{
			return count;
		}
		set{
			count = value;

		}
	}

}
