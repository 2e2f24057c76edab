/*
 * Holds only a reference to a Text component, which is set from outside.
 */
using UnityEngine;
using UnityEngine.UI;

public class InputFieldRetain : MonoBehaviour
{
	public Text text;
}
