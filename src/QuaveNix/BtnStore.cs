/*
 * Switches from the home screen to the store screen by playing each panel's clip backwards from
 * second 2.
 */
using UnityEngine;




public class BtnStore : MonoBehaviour {

	public GameObject homeScreen;

	public GameObject storeScreen;



	void OnClick () 

	{

		homeScreen.animation["DownIn"].speed = -1;

        homeScreen.animation["DownIn"].time = 2;

        homeScreen.animation.Play("DownIn");



		storeScreen.SetActive (true);



		storeScreen.animation["UpOut"].speed = -1;

        storeScreen.animation["UpOut"].time = 2;

        storeScreen.animation.Play("UpOut");



		// Waits 2.1 s, just past the 2-second reverse clips, before hiding the home screen.
		Invoke ("DeactivatePanel", 2.1f);



	}

	void DeactivatePanel ()

	{

		homeScreen.SetActive (false);

	}

}
