using UnityEngine;

public class PlayController : MonoBehaviour {

	static PlayController instace;

	public GameObject panelMeat;
	public GameObject panelSalad;
	public GameObject panelSauce;
	public GameObject panelXTras;
	public GameObject panelTomato;
	public GameObject panelCheese;
	public GameObject panelOnions;
	public GameObject panelCucumber;
	public GameObject panelDecoration;

	public static PlayController Instace {
		get {
			return instace;
		}
		set {
			instace = value;
		}
	}
	// Use this for initialization
	void Start () {
		instace = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ActivateMeatPanel ()
	{
		
	}
}
