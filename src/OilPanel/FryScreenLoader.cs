/*
 * Runs a frying scene as a fixed chain of clicks: pan, oil, item, on, off. Each handler turns off
 * its own button's TweenScale and BoxCollider, resets its scale, shows its result, and arms the
 * next button's tween and collider, so only one step is clickable at a time. Start loads the item
 * textures from paths held by GameManager.Instance, which must already be set. After On, Update
 * runs two fade phases in turn, controlled by the two flags, and then swaps the On button for Off.
 */
using UnityEngine;

public class FryScreenLoader : MonoBehaviour {

	/// <summary>
	/// Set when itemOne has faded out; while true, Update raises itemTwo's alpha each frame.
	/// </summary>
	private bool startEffectTwo;
	/// <summary>
	/// Set by BtnOnClicked; while true, Update lowers itemOne's alpha each frame.
	/// </summary>
	private bool shouldShowEffect;

	public GameObject btnOn;
	public GameObject btnOff;
	public GameObject btnPan;
	public GameObject panTop ;
	public GameObject btnOil;
	public GameObject btnItem;
	public GameObject itemOne;
	public GameObject itemTwo;
	public GameObject panBottom;
	public GameObject nextButton;
	public GameObject oilTexture;
	public GameObject smokeEffect;
	// Use this for initialization
	void Start () {
		
		startEffectTwo = false;
		shouldShowEffect = false;
		SetStartScreen ();
	}

	void Update ()
	{
		// The fades are per frame, not per second, so their speed depends on frame rate; from
		// alpha 1, itemOne needs about 250 frames to reach 0.5.
		if (shouldShowEffect) {
			float alpha = itemOne.GetComponent<AnimatedAlpha> ().alpha;
			if (alpha > 0.5) {
				itemOne.GetComponent<AnimatedAlpha> ().alpha -= 0.002f;
			} else {
				itemOne.SetActive (false);
				itemTwo.SetActive (true);
				// The second phase begins in this same frame, because the startEffectTwo check
				// below runs right after.
				startEffectTwo = true;
				shouldShowEffect = false;
			}
		}
		if (startEffectTwo) {
			float alpha = itemTwo.GetComponent<AnimatedAlpha> ().alpha;
			// From alpha 0, steps of 0.003 take about 334 frames to reach 1.
			if (alpha < 1) {
				itemTwo.GetComponent<AnimatedAlpha> ().alpha += 0.003f;
			} else {
				startEffectTwo = false;
				btnOn.SetActive (false);
				btnOff.SetActive (true);
				// Only after the fade-in is done does Off become clickable.
				btnOff.GetComponent<TweenScale> ().enabled = true;
				btnOff.GetComponent<BoxCollider> ().enabled = true;
			}			
		}
	}

	void SetStartScreen ()
	{
		string path = GameManager.Instance.MeatTopNavPath;
		Texture2D image = Resources.Load (path) as Texture2D;
		btnItem.GetComponent<UITexture> ().mainTexture = image;
		// Resizes the widget to the size of the loaded texture. If Load finds no asset at the
		// path, the cast gives null.
		btnItem.GetComponent<UITexture> ().MakePixelPerfect ();

		path = GameManager.Instance.MeatPath;

		// MeatPath is a folder, and its assets "1" and "2" are the item before and after frying.
		image = Resources.Load (path + "/1") as Texture2D;
		itemOne.GetComponent<UITexture> ().mainTexture = image;
		itemOne.GetComponent<UITexture> ().MakePixelPerfect ();

		path = GameManager.Instance.MeatPath;

		image = Resources.Load (path + "/2") as Texture2D;
		itemTwo.GetComponent<UITexture> ().mainTexture = image;
		itemTwo.GetComponent<UITexture> ().MakePixelPerfect ();
	}

	public void BtnPanClicked ()
	{
		btnPan.GetComponent<TweenScale> ().enabled = false;
		btnPan.GetComponent<BoxCollider> ().enabled = false;
		btnPan.transform.localScale = Vector3.one;	
		panTop.SetActive (true);
		panBottom.SetActive (true);
		btnOil.GetComponent<TweenScale> ().enabled = true;
		btnOil.GetComponent<BoxCollider> ().enabled = true;		
	}

	public void BtnOilClicked ()
	{
		btnOil.GetComponent<TweenScale> ().enabled = false;
		btnOil.GetComponent<BoxCollider> ().enabled = false;	
		btnOil.transform.localScale = Vector3.one;
		oilTexture.SetActive (true);
		btnItem.GetComponent<TweenScale> ().enabled = true;
		btnItem.GetComponent<BoxCollider> ().enabled = true;
		
	}

	public void BtnItemClicked ()
	{
		btnItem.GetComponent<TweenScale> ().enabled = false;
		btnItem.GetComponent<BoxCollider> ().enabled = false;	
		btnItem.transform.localScale = Vector3.one;
		itemOne.SetActive (true);
		btnOn.GetComponent<TweenScale> ().enabled = true;
		btnOn.GetComponent<BoxCollider> ().enabled = true;		
	}

	public void BtnOnClicked ()
	{
		btnOn.GetComponent<TweenScale> ().enabled = false;
		btnOn.GetComponent<BoxCollider> ().enabled = false;	
		btnOn.transform.localScale = Vector3.one;
		// Invoke finds StartSmoke by its name, so renaming that method silently stops the smoke;
		// it shows 2 seconds after the click.
		Invoke ("StartSmoke", 2);
		btnPan.GetComponent<AudioSource> ().Play ();
		shouldShowEffect = true;
	}

	void StartSmoke ()
	{
		smokeEffect.SetActive (true);
	}

	public void BtnOffClicked ()
	{
		// Disabling the AudioSource stops the clip started in BtnOnClicked.
		btnPan.GetComponent<AudioSource> ().enabled = false;
		btnOff.GetComponent<TweenScale> ().enabled = false;
		btnOff.GetComponent<BoxCollider> ().enabled = false;	
		btnOff.transform.localScale = Vector3.one;
		smokeEffect.SetActive (false);
		nextButton.SetActive (true);
		nextButton.GetComponent<TweenScale> ().enabled = true;
		nextButton.GetComponent<BoxCollider> ().enabled = true;
	}
}
