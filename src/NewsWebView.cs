using UnityEngine;


public class NewsWebView : MonoBehaviour {

	// Use this for initialization
	void Start () {
		//表示
		Debug.Log ("NewsWebview#start:::");
		var webview = WebViewManager.WebView;
		webview.Init (null);
		// Margins are left, top, right, bottom.
		webview.SetMargins (100, 150, 100, 80);

		webview.LoadURL ("https://news.novel.example/novel/webview/unity_news.php?app_name="+Application.productName);

		webview.SetVisibility (true);
		// The shared counter records that a news view was opened.
		WebViewManager.Count++;
	}
	
	// Update is called once per frame
	void Update () {

	}
}
