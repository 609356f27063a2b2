/*
 * Holds the chosen resource paths as a singleton and hands out increasing depth values and y
 * positions to other screens. Instance is set in Start.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

	private string meatPath;
	private string breadPath;
	private string meatTopNavPath;
	private string saucePrefabPath;
	private string meatPrefabPath;
	private static GameManager instance;
	/// <summary>
	/// GetAddonDepth returns the value and then increments it: 51, then 52, and so on.
	/// </summary>
	private int addonDepth = 51;
	private float yPosition = -270;
	/// <summary>
	/// Start resets this to 0, so after Start the first GetIngredientDepth call returns 0.
	/// </summary>
	private int ingredientDepth = 3;

	public string BreadPath {
		get {
			return breadPath;
		}
		set {
			breadPath = value;
		}
	}

	public string MeatPath {
		get {
			return meatPath;
		}
		set {
			meatPath = value;
		}
	}

	public string MeatTopNavPath {
		get {
			return meatTopNavPath;
		}
		set {
			meatTopNavPath = value;
		}
	}

	public static GameManager Instance {
		get {
			return instance;
		}
		set {
			instance = value;
		}
	}

	public int GetAddonDepth ()
	{
	
		return addonDepth++;
	}

	public int GetIngredientDepth ()
	{
		
		return ingredientDepth++;
	}
	// Use this for initialization
	void Start () {
		meatPath = string.Empty;
		breadPath = string.Empty;
		meatPrefabPath = string.Empty;
		yPosition = -270;
		addonDepth = 51;
		meatTopNavPath = string.Empty;
		ingredientDepth = 0;
		saucePrefabPath = string.Empty;
		instance = this;
	}
	
	// Update is called once per frame
	void Update () {
		// On Android, the back button arrives as Escape and opens a yes/no quit alert.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			EtceteraAndroid.showAlert("Quit Fresh Sandwich Factory", "Do you really want to quit Fresh Sandwich Factory?", "Yes", "No"); 
		}
	}

	public string MeatPrefabPath {
		get {
			return meatPrefabPath;
		}
		set {
			meatPrefabPath = value;
		}
	}

	public float GetYPosition ()
	{
		// Adds before returning, so starting from -270 the calls give -265, then -260.
		return yPosition += 5.0f;
	}

	public string SaucePrefabPath {
		get {
			return saucePrefabPath;
		}
		set {
			saucePrefabPath = value;
		}
	}
}
