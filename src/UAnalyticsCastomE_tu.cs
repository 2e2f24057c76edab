/*
 * On start, logs and sends a "tutorial clear!!" Unity Analytics custom event with the device's OS
 * and device name.
 */
using UnityEngine ;
using System.Collections.Generic ; 
using UnityEngine.Analytics ; 


public class UAnalyticsCastomE_tu : MonoBehaviour {

	void Start ( ) 
	{ Debug.Log("tutorial clear!!");
		string eventname = "tutorial clear!!";
		Dictionary<string,object> param = new Dictionary<string,object>(); 
		param.Add ("OS",SystemInfo.operatingSystem);
		param.Add ("DeviceName",SystemInfo.deviceName);
		Analytics.CustomEvent(eventname,param); 

	} 
	
	void Update ( ) {
	}
}
