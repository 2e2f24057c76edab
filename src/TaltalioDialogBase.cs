/*
 * Close destroys the GameObject that this component sits on.
 */
using UnityEngine;

public class TaltalioDialogBase : MonoBehaviour
{
	public void Close() { Destroy(gameObject); }
}
