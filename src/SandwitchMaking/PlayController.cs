/*
 * Keeps references to the nine ingredient panels and exposes the instance set in Start through the
 * static Instance; ActivateMeatPanel has an empty body.
 */
using UnityEngine;

public class PlayController : MonoBehaviour {

	static PlayController instance;

	public GameObject panelMeat;
	public GameObject panelSalad;
	public GameObject panelSauce;
	public GameObject panelXTras;
	public GameObject panelTomato;
	public GameObject panelCheese;
	public GameObject panelOnions;
	public GameObject panelCucumber;
	public GameObject panelDecoration;

	public static PlayController Instance {
		get {
			return instance;
		}
		set {
			instance = value;
		}
	}
	// Use this for initialization
	void Start () {
		instance = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ActivateMeatPanel ()
	{
		
	}
}
