/*
 * Creates a child named TouchBlockScreen with an Image of the given color and a Button without
 * listeners, and returns the marker component added to it.
 */
using UnityEngine;
using UnityEngine.UI;

public class uLUUITouchBlockScreen : MonoBehaviour
{
	public static uLUUITouchBlockScreen Create(GameObject parent, Color color)
	{
		var go = new GameObject("TouchBlockScreen");
		go.transform.SetParent(parent.transform);
		go.AddComponent<Image>().color = color;
		go.AddComponent<Button>();
		return go.AddComponent<uLUUITouchBlockScreen>();
	}
}
