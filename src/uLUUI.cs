/*
 * Instantiates a dialog prefab under the object named UIRoot, which is looked up by name on each
 * call. AddChild parents the copy so that it keeps its local position.
 */
using UnityEngine;

namespace uLUUI
{
	public static class uLUUIRoot
	{
		public static GameObject Root { get { return GameObject.Find("UIRoot"); } }
	}

	public static class uLUUITools
	{
		public static GameObject AddChild(GameObject parent, GameObject prefab)
		{
			var go = (GameObject)Object.Instantiate(prefab);
			go.transform.SetParent(parent.transform, false);
			return go;
		}
	}

	public class TaltalioDialogShower
	{
		public void ShowDialog(GameObject prefab) { uLUUITools.AddChild(uLUUIRoot.Root, prefab); }
	}
}
