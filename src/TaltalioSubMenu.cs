/*
 * Closing reverses every tween under the buttons root and on the character, blocks further taps
 * with a clear screen, then fades the panel out and destroys it.
 */
using UnityEngine;

public class TaltalioSubMenu : MonoBehaviour {

	[SerializeField]
	private GameObject buttonsRoot;

	[SerializeField]
	private GameObject chara;


	public void OnCloseButton(){
		//panelを閉じる

		foreach(TweenBase tb in buttonsRoot.GetComponentsInChildren<TweenBase>()){
			tb.StartReverse ();
		}

		foreach(TweenBase tb in chara.GetComponents<TweenBase>()){
			tb.StartReverse ();
		}


				//ボタン多重押下防止処理を入れる
				uLUUITouchBlockScreen.Create(gameObject, Color.clear);



				//そしてメインメニューが消える
				TweenAlpha ta = TweenAlpha.Begin (gameObject, 0.3f, 0.0f, 0.16f);
				ta.OnFinish = () => {
					Destroy(gameObject);
				};

	}



}
