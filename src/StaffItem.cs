/*
 * Fills one credits entry from a staff XML element: role and name get localized text, and each
 * link button either opens its URL on click or is destroyed when its element is missing.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Linq;
using System.Xml.XPath;

public class StaffItem : MonoBehaviour
{
	[SerializeField]
	private Text role;

	[SerializeField]
	private Text staffName;

	[SerializeField]
	private Button twitter;

	[SerializeField]
	private Button facebook;

	[SerializeField]
	private Button hp;

	public void SetStaff(XElement element)
	{
		var roleEle = element.Element("role");
		if(null == roleEle)
		{
			Destroy(role.gameObject);
		}else{
			role.text = roleEle.LocalizedValue();
		}
		staffName.text = element.Element("name").LocalizedValue();

		var links = element.Element("link");
		if(null == links)
		{
			// With no link element at all, the twitter button's parent is removed instead of each
			// button one by one.
			Destroy(twitter.transform.parent.gameObject);
		}else{

			if(null != links.Element("twitter")){
				twitter.onClick.AddListener(() => {  
					Application.OpenURL(links.Element("twitter").Value);
				});
			}else{
				Destroy(twitter.gameObject);
			}

			if(null != links.Element("facebook")){
				facebook.onClick.AddListener(() => {  
					Application.OpenURL(links.Element("facebook").Value);
				});
			}else{
				Destroy(facebook.gameObject);
			}

			if(null != links.Element("hp")){
				hp.onClick.AddListener(() => {  
					Application.OpenURL(links.Element("hp").Value);
				});
			}else{
				Destroy(hp.gameObject);
			}
		}
	}
}
