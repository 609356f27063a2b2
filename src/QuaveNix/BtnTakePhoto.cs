/*
 * Captures a screenshot through ScreenshotManager on click and shows an alert when it reports that
 * saving has finished.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class BtnTakePhoto : MonoBehaviour
{
	
	string filePath;
	string fileName;
	
	[DllImport ("__Internal")]
	private static extern void savePictureToGallery(string path);
	
	// Use this for initialization
	void Start ()
	{
		// The handlers are added in Start, so clicks before Start get no alert.
		ScreenshotManager.ScreenshotFinishedSaving += ScreenshotSaved;
		ScreenshotManager.ImageFinishedSaving += ImageSaved;
	}
	
	void OnClick ()
	{
		// Only the Windows editor is excluded; every other platform starts the save coroutine.
		if (Application.platform != RuntimePlatform.WindowsEditor) {
			StartCoroutine (ScreenshotManager.Save ("MyScreenshot", "MyApp", true));
		} else {
			Debug.Log ("Can not capture Screenshot from editor");	
		}
	}
	
	
	void ScreenshotSaved ()
	{
		Debug.Log ("screenshot finished saving");
		EtceteraAndroid.showAlert ("Fresh Sandwich Factory", "Photo Captured", "Ok");
	}
	void ImageSaved ()
	{
	}
	
	
}
