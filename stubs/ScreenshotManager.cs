// Stand-in for the ScreenshotManager plug-in, which saves the screen into the device's gallery and can't be
// had here: the (blank) screen is saved as a PNG file into the gallery's stand-in folder under
// persistentDataPath, then ScreenshotFinishedSaving is raised.
using System;
using System.Collections;
using System.IO;
using UnityEngine;

public static class ScreenshotManager
{
	public static event Action ScreenshotFinishedSaving, ImageFinishedSaving;

	public static IEnumerator Save(string fileName, string albumName, bool callback)
	{
		yield return new WaitForEndOfFrame();
		string folder = Path.Combine(Application.persistentDataPath, "Gallery", albumName);
		Directory.CreateDirectory(folder);
		string path = Path.Combine(folder, fileName + DateTime.Now.ToString("_yyyyMMdd_HHmmss") + ".png");
		File.WriteAllBytes(path, new Texture2D(Screen.width, Screen.height).EncodeToPNG());
		Debug.Log("Screenshot saved to " + path);
		if (callback)
			ScreenshotFinishedSaving?.Invoke();
	}
}
