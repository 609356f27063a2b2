// Stand-in for Prime31's Etcetera plug-in for Android (native alert dialogs), which can't be had here:
// an alert is printed with its buttons.
using UnityEngine;

public static class EtceteraAndroid
{
	public static void showAlert(string title, string message, string positiveButton)
	{
		Debug.Log("Alert: " + title + ": " + message + " [" + positiveButton + "]");
	}

	public static void showAlert(string title, string message, string positiveButton, string negativeButton)
	{
		Debug.Log("Alert: " + title + ": " + message + " [" + positiveButton + "] [" + negativeButton + "]");
	}
}
