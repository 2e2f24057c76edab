/*
 * Each second, shows the time left until the next daily bonus as hours, minutes and seconds on
 * this object's Text, and hides it through zero alpha when the span is zero.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using NovelData;

public class TimeUntilNextDailyBonus : MonoBehaviour
{
	void Awake(){
	
		StartCoroutine (TimeCheck ());	
	
	}
	
	IEnumerator TimeCheck(){

		while (true) {


			Color color = GetComponent<Text> ().color;
			System.TimeSpan timeLeft = NovelData.SaveManager.Instance.TimeUntilNextDailyBonus;
			// Alpha is set on a copy of the color and written back after the branch.
			if (timeLeft == System.TimeSpan.Zero) {
				color.a = 0;
			} else {
				color.a = 1;

				GetComponent<Text> ().text = timeLeft.Hours.ToString ("D2") + ":" +
				timeLeft.Minutes.ToString ("D2") + ":" + timeLeft.Seconds.ToString ("D2");

			}

			GetComponent<Text> ().color = color;


			yield return new WaitForSeconds (1.0f);
		}
	}
}
