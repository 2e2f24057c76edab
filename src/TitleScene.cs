/*
 * Title screen: it fades in from white, and once the fade ends it shows the name input panel if no
 * user name is saved and the news dialog if no web view has been opened yet.
 */
using UnityEngine;
using uLUUI;
using NovelData;

public class TitleScene : MonoBehaviour {


	[SerializeField]
	private GameObject nameInputPanelPrefab;
		
	[SerializeField]
	private GameObject newsPanelPrefab;

	void Awake(){

		uLUUIScreenFading.Create(uLUUIRoot.Root).ScreenColor(Color.white).SkipOnClick().OnFadingFinish(()=>{



			if( string.IsNullOrEmpty(ConfigCenter.Instance.GetStringField(ConfigCenter.UserName))){

				uLUUITools.AddChild(uLUUIRoot.Root, nameInputPanelPrefab);

			}

			if (WebViewManager.Count == 0) {
				//ニュースウィンドウの表示
				TaltalioDialogShower taltalioDialogShower = new TaltalioDialogShower ();//ウィンドウの生成
				taltalioDialogShower.ShowDialog (newsPanelPrefab);//ウィンドウの表示

			}



		}).FadeIn(1.0f);	
	}

	public void OnAlbumButton(){
		uLUUIScreenFading.Create(uLUUIRoot.Root).ScreenColor(Color.white).SkipOnClick().OnFadingFinish(()=>{
			// The Album scene loads only after the fade-out to white completes.
			Application.LoadLevel("Album");
		}).FadeOut(1.0f);
	}
	public void OnTaltalioAppsButton(){
	}

}
