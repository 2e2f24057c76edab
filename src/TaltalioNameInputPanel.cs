/*
 * Name entry dialog: on Awake it is prefilled with the saved user name or a localized default, and
 * OK saves a non-empty name to ConfigCenter and closes the dialog through the TaltalioDialogBase
 * on the same object.
 */
using UnityEngine;
using NovelData;

public class TaltalioNameInputPanel : MonoBehaviour {

	[SerializeField]
	private InputFieldRetain nameInputField;
	void Awake(){

		if (string.IsNullOrEmpty (ConfigCenter.Instance.GetStringField (ConfigCenter.UserName))) {

			//初期値設定
			nameInputField.text.text = LULocalization.Get ("default_name");

		} else {
			nameInputField.text.text = ConfigCenter.Instance.GetStringField (ConfigCenter.UserName);


		}
	}
	public void OnOKButton(){

		//何も入力されなかった場合はOKを押せない
		if (nameInputField.text.text.Length == 0) {
			return;
		}

		ConfigCenter.Instance.SetStringField (ConfigCenter.UserName, nameInputField.text.text);
		ConfigCenter.Instance.SaveSettings ();

		GetComponent<TaltalioDialogBase> ().Close ();
	}
}
