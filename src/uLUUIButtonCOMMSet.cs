/*
 * Treats the child buttons as a single-choice selector: the button whose number equals Value is
 * made non-interactable and all the others interactable.
 */
using UnityEngine;
using System;


public class uLUUIButtonCOMMSet : MonoBehaviour {

	private int _value;
	public int Value
	{
		get
		{
			return _value;
		}
		set
		{
			_value = value;
			SetButton();
		}
	}
	public Action<int> OnUserValueChanged;
	
	void Awake()
	{
		// ボタンの状態を設定する
		SetButton();

		int cnt = 1;
		// 子にあるすべてのButtonを探し出し、onClickを登録
		foreach(var button in GetComponentsInChildren<UnityEngine.UI.Button>())
		{
			// Copied on each pass so that each listener keeps its own number; child buttons are
			// numbered 1, 0, -1 and so on in GetComponentsInChildren order, the same order
			// SetButton uses.
			var buttonValue = cnt;
			button.onClick.AddListener(() => {
				Value = buttonValue;
				
				if(OnUserValueChanged != null)
				{
					OnUserValueChanged(buttonValue);
				}

				// Onコメント&Offコメント
				if( NovelData.ConfigCenter.Instance.GetBoolField (NovelData.ConfigCenter.CommentEnable) ){
					Debug.Log("Comment Btn SHOW");
					GameObject.Find("CommentController").GetComponent<CommentBtnController>().CommentBtnSetActive(true) ;
				}else{
					Debug.Log("Comment Btn NOSHOW");
					GameObject.Find("CommentController").GetComponent<CommentBtnController>().CommentBtnSetActive(false) ;
				}

			});
			
			cnt--;
		}
		
	}
	
	private void SetButton(){
		// 選択されたボタンを押せなくする
		int cnt = 1;
		foreach(var button in GetComponentsInChildren<UnityEngine.UI.Button>())
		{
			if(_value == cnt){
				button.interactable = false;
			}else{
				//ボタンを押せるようにする
				button.interactable = true;
				
			}
			
			cnt--;
		}
		
	}
}
