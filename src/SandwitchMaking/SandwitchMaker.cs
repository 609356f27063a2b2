/*
 * Runs the sandwich-building screen. It loads the bread textures from GameManager.BreadPath and
 * shows one ingredient panel at a time, tracked through lastPanel. When the sandwich is finished,
 * it drops the top slice to a height taken from GameManager, locks the play buttons and shows Next
 * one second later. Other scripts reach it through Instance, which is null until Start runs.
 */
using UnityEngine;

public class SandwitchMaker : MonoBehaviour {

	private static SandwitchMaker instance;
	private bool sandwitchActivated ;
	public GameObject sandwitchTop;
	public GameObject sandwitchSide;
	public GameObject sandwitchBottom;
	public GameObject btnNext;
	/// <summary>
	/// Panel currently shown. Each Active*Panel method hides it, shows its own panel and stores
	/// that panel here, so one panel stays visible. ActiveMeatPanel only hides it and leaves the
	/// reference unchanged.
	/// </summary>
	private GameObject lastPanel;
	public GameObject panelXTras;
	public GameObject panelOnion;
	public GameObject panelSalad;
	public GameObject panelSauce;
	public GameObject panelTomato;
	public GameObject panelCheese;
	public GameObject panelCucumber;
	public GameObject panelDecoration;
	public UIButton[] btnsPlayScreen;

	public static SandwitchMaker Instance {
		get {
			return instance;
		}
		set {
			instance = value;
		}
	}

	void Start () {
		InitializeUI ();
		// Assumes the XTras panel is the one visible at start, so the first switch hides it.
		lastPanel = panelXTras;
		sandwitchActivated  = false;
		instance = this;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void InitializeUI ()
	{
		string path = GameManager.Instance.BreadPath;

		// Inside the bread folder, asset "1" is the bottom slice, "2" the top and "3" the side
		// view.
		Texture2D image = Resources.Load ( path + "/1" ) as Texture2D;
		sandwitchBottom.GetComponent<UITexture> ().mainTexture = image;
		sandwitchBottom.GetComponent<UITexture> ().MakePixelPerfect ();

		image = Resources.Load ( path + "/2" ) as Texture2D;
		sandwitchTop.GetComponent<UITexture> ().mainTexture = image;
		sandwitchTop.GetComponent<UITexture> ().MakePixelPerfect ();

		image = Resources.Load ( path + "/3" ) as Texture2D;
		sandwitchSide.GetComponent<UITexture> ().mainTexture = image;
		sandwitchSide.GetComponent<UITexture> ().MakePixelPerfect ();


	}

	/// <summary>
	/// Hides every ingredient panel but turns panelDecoration on, so decoration is all that remains
	/// after finishing.
	/// </summary>
	void DeactiveAllPanels ()
	{
		panelXTras.SetActive (false);
		panelOnion.SetActive (false);
		panelSalad.SetActive (false);
		panelSauce.SetActive (false);
		panelTomato.SetActive (false);
		panelCheese.SetActive (false);
		panelCucumber.SetActive (false);
		panelDecoration.SetActive (true);
	}
	/// <summary>
	/// Disables the collider of each play-screen button so none of them takes clicks; an empty
	/// array changes nothing.
	/// </summary>
	void DeactiveAllButtons () {
		foreach (UIButton btn in btnsPlayScreen) {
			btn.GetComponent<BoxCollider>().enabled = false;
		}
	}
	public void ActiveMeatPanel ()
	{
		lastPanel.SetActive (false);
	}
	public void ActiveXTrasPanel ()
	{
		lastPanel.SetActive (false);
		panelXTras.SetActive (true);
		lastPanel = panelXTras;

	}
	public void ActiveOnionPanel ()
	{
		lastPanel.SetActive (false);
		panelOnion.SetActive (true);
		lastPanel = panelOnion;
	}
	public void ActiveSaladPanel ()
	{
		lastPanel.SetActive (false);
		panelSalad.SetActive (true);
		lastPanel = panelSalad;
	}
	public void ActiveSaucePanel ()
	{
		lastPanel.SetActive (false);
		panelSauce.SetActive (true);
		lastPanel = panelSauce;
	}
	public void ActiveTomatoPanel ()
	{
		lastPanel.SetActive (false);
		panelTomato.SetActive (true);
		lastPanel = panelTomato;
	}
	public void ActiveCheesePanel ()
	{
		lastPanel.SetActive (false);
		panelCheese.SetActive (true);
		lastPanel = panelCheese;
	}
	public void ResetScrollPosition() {
		// Needs a UIScrollView on panelCheese's parent, since GetComponent returns null otherwise
		// and the call throws.
		panelCheese.transform.parent.transform.GetComponent<UIScrollView>().ResetPosition();
	}
	public void ActiveCucumberPanel ()
	{
		lastPanel.SetActive (false);
		panelCucumber.SetActive (true);
		lastPanel = panelCucumber;
	}
	public void ActiveDecorationPanel ()
	{
		lastPanel.SetActive (false);
		panelDecoration.SetActive (true);
		lastPanel = panelDecoration;
	}

	public void SandwitchButtonClicked ()
	{
		sandwitchSide.SetActive (false);
		sandwitchTop.SetActive (true);
		// Keeps the tween's x and z and replaces only y. GetYPosition rises by 5 per call, so the
		// first finished sandwich lands at -265 and the next at -260.
		Vector3 vec = sandwitchTop.GetComponent<TweenPosition> ().to;
		sandwitchTop.GetComponent<TweenPosition> ().to = new Vector3 (vec.x, GameManager.Instance.GetYPosition (), vec.z);
		sandwitchTop.GetComponent<TweenPosition> ().enabled = true;
		DeactiveAllPanels ();
		DeactiveAllButtons ();
		// Called by name after 1 second, giving the top slice time to tween in first.
		Invoke ("EnableNextButton", 1f);
	}

	public void DeactiveAddonPanel ()
	{
		panelDecoration.GetComponent<TweenPosition> ().enabled = true;
	}

	void EnableNextButton ()
	{
		btnNext.SetActive (true);
	}

	public void EnableSandwitch ()
	{
		// The flag makes only the first call arm the side slice's collider and pulse; later calls
		// do nothing.
		if(!sandwitchActivated) {
			sandwitchActivated = true;
			sandwitchSide.GetComponent<BoxCollider> ().enabled = true;
			sandwitchSide.GetComponent<TweenScale> ().enabled = true;
		}
	}
}
