using UnityEngine;
using System;
using System.IO;
using System.Runtime.InteropServices;

public class BtnSendEmail : MonoBehaviour {
	public GameObject finalButtons;
	string filePath;
	string fileName;

	[DllImport ("__Internal")]
    private static extern void emailImage(string path);
	// Use this for initialization
	void Start () {
		filePath = null;
		fileName = "ScreenShot" + DateTime.Now.Day.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Year.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() +".png";
		
	}
	void OnClick () {
		if(Application.platform != RuntimePlatform.WindowsEditor) {
		finalButtons.SetActive (false);
		Application.CaptureScreenshot(fileName);
		filePath = Application.persistentDataPath + "/" + fileName;
		Debug.Log("Saving");
		Invoke("savingImage",3);
		Debug.Log("Back to Screen");
		} else {
			Debug.Log ("Can not capture Screenshot from editor");
		}
	}
	void savingImage(){
		if (File.Exists(filePath)) 
		{
			Debug.Log("Saved");
			#if UNITY_IPHONE
			emailImage(filePath);
			#endif
			#if UNITY_ANDROID
			AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
			AndroidJavaClass jc = new AndroidJavaClass("com.velvario.externalfunctions.MainActivity");
			jc.CallStatic("Launch",currentActivity, filePath);
			#endif
		}
		else
		{
			Debug.Log("File Not Saved");
		}
		finalButtons.SetActive (true);
	}

}
