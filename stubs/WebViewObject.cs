// A plain stand-in for the web view plug-in (a browser): it logs what it is asked to show.
using System;
using UnityEngine;

public class WebViewObject : MonoBehaviour
{
	public void Init(Action<string> callback) => Debug.Log("WebView Init");
	public void SetMargins(int left, int top, int right, int bottom) => Debug.Log($"WebView SetMargins {left},{top},{right},{bottom}");
	public void LoadURL(string url) => Debug.Log("WebView LoadURL " + url);
	public void SetVisibility(bool visibility) => Debug.Log("WebView SetVisibility " + visibility);
}
