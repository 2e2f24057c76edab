/*
 * Builds a scrolling credits list from an XML asset: each top-level element is a category, and
 * each child whose isPublic element reads "true" becomes a copy of the staff prefab, filled in by
 * StaffItem.SetStaff. Items are stacked downward by a running offset, then all of them are moved
 * up each frame until the first item's world y passes half that offset.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

public class CreditScrollView : MonoBehaviour
{
	//インスペクターで割り当てます
	[SerializeField]
	private TextAsset creditXML;

	///スタッフアイテムのプレハブ
	[SerializeField]
	private GameObject staffItemPrefab;

	///アイテム間の余白
	[SerializeField]
	private float space;

	private XDocument creditDoc;
	List<GameObject> itemList = new List<GameObject> ();


	IEnumerator Start()
	{
		creditDoc = XDocument.Parse(creditXML.text);

		var creditRoot = (RectTransform)transform;

		//角の余白を取ります
		var creditOffset = staffItemPrefab.transform.position.y;
		// The offset grows by space once here and once per item, so with prefab y 10 and space 40
		// the first item sits at -50 minus its own offset, and the next one starts from 90.
		creditOffset += space;

		foreach(var category in creditDoc.Root.Elements())
		{
			//中身が空なら処理しない
			if (category.Elements ().Where(e => e.Element ("isPublic").Value == "true").Count ()== 0)
				continue;

			// A half-second pause comes before each category that has public entries, so the items
			// appear category by category.
			yield return new WaitForSeconds(0.5f);

			foreach(var staff in category.Elements().Where(e => e.Element ("isPublic").Value == "true"))
			{
				var item = GameObject.Instantiate(staffItemPrefab) as GameObject;

				var rt = (RectTransform)item.transform;
				rt.localScale = Vector3.one;
				rt.localPosition = Vector3.zero;

				rt.localPosition = new Vector3(0, -creditOffset - staff.GetYPosition (), 0);
				creditOffset += space;

				item.transform.SetParent(creditRoot, false);
				item.name = staff.Name.LocalName;

				var staffItem = item.GetComponent<StaffItem>();

				staffItem.SetStaff(staff);
				//アイテムをリストに格納
				itemList.Add (item);
			}
		}

		//今まで生成したアイテムの高さ分だけ動かす
		var velocity = Vector3.up * creditOffset * 2;

		//上スクロール
		while(itemList[0].transform.position.y < creditOffset / 2)
		{
			foreach(var item in itemList)
			{
				var rt = (RectTransform)item.transform;
				rt.localPosition += velocity * Time.smoothDeltaTime;
			}

			yield return null;
		}
	}
}
