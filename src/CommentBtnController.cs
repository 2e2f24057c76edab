/*
 * Shows or hides the GameObject assigned to commentButton.
 */
using UnityEngine;

public class CommentBtnController : MonoBehaviour
{
	[SerializeField]
	private GameObject commentButton;

	public void CommentBtnSetActive(bool active) { commentButton.SetActive(active); }
}
