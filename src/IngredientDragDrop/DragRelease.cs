/*
 * Spawns a sandwich ingredient image when a draggable ingredient icon is released, then eases the
 * icon back to where it started. On release, the icon's GameObject name is read as an item number
 * and its tag picks the Resources folder to load from. Higher-numbered items spawn only if the
 * matching GameIDs unlock flag is set; otherwise Store is asked for the package. The spawned copy
 * of desiredPrefab goes under mainPanel, with a height and depth taken from GameManager.
 * AddMeatPrefab does the same spawn using the meat path that MeatSelection stores in GameManager.
 */
using UnityEngine;
using System;

public class DragRelease : MonoBehaviour {
	
	public Vector3 initialPosition;
	public GameObject desiredPrefab;
	public bool isPress = true;
	private Vector3 startPos;
	public GameObject mainPanel;
	/// <summary>
	/// Each Start overwrites this, so with several ingredient icons in a scene Instance is
	/// whichever one started last.
	/// </summary>
	private static DragRelease instance;

	public static DragRelease Instance {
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
		// The local position at startup is the home that LateUpdate pulls the icon back to.
		startPos = transform.localPosition;
	}

	void OnPress (bool pressed)
	{
		isPress = pressed;
		bool canAdd = true;
		string prefabPath = string.Empty;
		if (!isPress) {
			// The object's name must be a plain integer such as "3"; Int32.Parse throws otherwise,
			// before any tag is checked.
			int num = Int32.Parse (name);
			switch (tag) {
			case GameConstants.tagIngredCheese:
				{
					prefabPath = GameConstants.pathPrefabCheese + name;
					// Numbers up to 2 skip the unlock check (up to 3 for XTras); a higher number
					// such as 3 needs the flag, and without it the store request replaces the
					// spawn.
					if (num > 2) {
						if (GameIDs.Instance.Cheese) {
							canAdd = true;
						} else {
							canAdd = false;
							Store.Instance.RequestPackage ("com.delicious.sandwich.maker.cheese");
						}
					}

					break;
				}
			case GameConstants.tagIngredCucumber: 
				{
					prefabPath = GameConstants.pathPrefabCucumber + name;
					if (num > 2) {
						if (GameIDs.Instance.Cucumber) {
							canAdd = true;
						} else {
							canAdd = false;
							Store.Instance.RequestPackage ("com.delicious.sandwich.maker.cucumber");
						}
					}
					break;
				}
			case GameConstants.tagIngredOnions: 
				{
					prefabPath = GameConstants.pathPrefabOnion + name;
					if (num > 2) {
						if (GameIDs.Instance.Onions) {
							canAdd = true;
						} else {
							canAdd = false;
							Store.Instance.RequestPackage ("com.delicious.sandwich.maker.onions");
						}
					}
					break;
				}
			case GameConstants.tagIngredSauce: 
				{
					// Sauce reads its folder from GameManager rather than from a constant, so the
					// separator is added here.
					prefabPath = GameManager.Instance.SaucePrefabPath + "/" + name;
					if (num > 2) {
						if (GameIDs.Instance.Sauce) {
							canAdd = true;
						} else {
							canAdd = false;
							Store.Instance.RequestPackage ("com.delicious.sandwich.maker.sauce");
						}
					}
					break;
				}
			case GameConstants.tagIngredSalad: 
				{
					prefabPath = GameConstants.pathPrefabSalad + name;
					if (num > 2) {
						if (GameIDs.Instance.Salad) {
							canAdd = true;
						} else {
							canAdd = false;
							Store.Instance.RequestPackage ("com.delicious.sandwich.maker.salad");
						}
					}
					break;
				}
			case GameConstants.tagIngredTomato: 
				{
					prefabPath = GameConstants.pathPrefabTomato + name;
					if (num > 2) {
						if (GameIDs.Instance.Tomato) {
							canAdd = true;
						} else {
							canAdd = false;
							Store.Instance.RequestPackage ("com.delicious.sandwich.maker.tomato");
						}
					}
					break;
				}
			case GameConstants.tagIngredDecoration: 
				{
					prefabPath = GameConstants.pathPrefabDecoration + name;
					if (num > 2) {
						if (GameIDs.Instance.Addons) {
							canAdd = true;
						} else {
							canAdd = false;
							Store.Instance.RequestPackage ("com.delicious.sandwich.maker.addons");
						}
					}
					// Decorations are spawned here with the addon depth and close the addon panel;
					// canAdd is then cleared so the shared spawn below does not add a second copy.
					if (canAdd) {
						Texture2D tex = (Texture2D)Resources.Load (prefabPath);
						GameObject go = (GameObject)Instantiate (desiredPrefab, transform.position, transform.rotation);
						go.GetComponent<UITexture> ().mainTexture = tex;
						go.GetComponent<UITexture> ().MakePixelPerfect ();
						go.transform.parent = mainPanel.transform;
						go.transform.localScale = Vector3.one;
						float yPos = GameManager.Instance.GetYPosition ();
						go.transform.localPosition = new Vector3 (0.05f, yPos, 0);
						int depth = GameManager.Instance.GetAddonDepth ();
						go.GetComponent<UITexture> ().depth = depth;
						SandwitchMaker.Instance.DeactiveAddonPanel ();
						canAdd = false;
					}
					break;
				}
			case GameConstants.tagIngredXTras: 
				{
					prefabPath = GameConstants.pathPrefabXTras + name;
					if (num > 3) {
						if (GameIDs.Instance.Toppings) {
							canAdd = true;
						} else {
							canAdd = false;
							Store.Instance.RequestPackage ("com.delicious.sandwich.maker.toppings");
						}
					}
					break;
				}
			}
			// This is the shared spawn for every other tag: the copy takes this icon's world
			// position, is reparented under mainPanel, has its scale reset to one, and is placed
			// at x 0.05 with the height GameManager returns.
			if (canAdd) {
				Texture2D tex = (Texture2D)Resources.Load (prefabPath);
				GameObject go = (GameObject)Instantiate (desiredPrefab, transform.position, transform.rotation);
				go.GetComponent<UITexture> ().mainTexture = tex;
				go.GetComponent<UITexture> ().MakePixelPerfect ();
				go.transform.parent = mainPanel.transform;
				go.transform.localScale = Vector3.one;
				float yPos = GameManager.Instance.GetYPosition ();
				go.transform.localPosition = new Vector3 (0.05f, yPos, 0);
				int depth = GameManager.Instance.GetIngredientDepth ();
				go.GetComponent<UITexture> ().depth = depth;
				SandwitchMaker.Instance.EnableSandwitch ();
			}
		}

	}
	void Update () {
	}

	//prefabs path is dynamic
	public void AddMeatPrefab ()
	{
		// No unlock check or tag switch happens here; the path is whatever MeatSelection last
		// stored, so it must be set before this is called.
		string prefabPath = GameManager.Instance.MeatPrefabPath;
		Texture2D tex = (Texture2D)Resources.Load (prefabPath);
		GameObject go = (GameObject)Instantiate (desiredPrefab, transform.position, transform.rotation);
		go.GetComponent<UITexture> ().mainTexture = tex;
		go.GetComponent<UITexture> ().MakePixelPerfect ();
		go.transform.parent = mainPanel.transform;
		go.transform.localScale = Vector3.one;
		float yPos = GameManager.Instance.GetYPosition ();
		go.transform.localPosition = new Vector3 (0.05f, yPos, 0);
		int depth = GameManager.Instance.GetIngredientDepth ();
		go.GetComponent<UITexture> ().depth = depth;
	}

	// Update is called once per frame
	void LateUpdate () {
		if (!isPress) {
			// While released, the icon moves 8% of the remaining x and y gap each frame, so going
			// from x 100 toward 0 gives 92, then 84.64, easing in; z is left unchanged.
			transform.localPosition = new Vector3 (Mathf.Lerp (transform.localPosition.x,startPos.x, 0.08f), Mathf.Lerp (transform.localPosition.y,startPos.y, 0.08f), transform.localPosition.z);
		}
	}
}
