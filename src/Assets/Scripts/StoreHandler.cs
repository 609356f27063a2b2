/*
 * Swaps store button images according to boolean flags on GameIDs.Instance. Each true flag loads a
 * texture from the Resources folder "Store/" into its UITexture and resizes that widget to the
 * texture. SetUI runs in Start and in every OnEnable, so reopening the store picks up flag
 * changes. It only sets textures and never restores a button's previous image when a flag is
 * false.
 */
using UnityEngine;

public class StoreHandler : MonoBehaviour {
	public UITexture btnAll;
	public UITexture btnAddon;
	public UITexture btnBread;
	public UITexture btnCheese;
	public UITexture btnCucumber;
	public UITexture btnAdsFree;
	public UITexture btnToppings;
	public UITexture btnDrinks;
	public UITexture btnOnions;
	public UITexture btnSalad;
	public UITexture btnSauce;
	public UITexture btnTomato;
	public UITexture btnMeat;


	/// <summary>
	/// Backing field for Instance. It stays null until some StoreHandler's Start runs, and each
	/// later Start overwrites it.
	/// </summary>
	static StoreHandler instance;

	public static StoreHandler Instance{
		get{ 
			return instance;
		}
		set{ 
			instance = value;
		}
	}


	/// <summary>
	/// Unity calls OnEnable before Start, so on the first activation SetUI runs twice.
	/// </summary>
	void Start () {
		instance = this;
		SetUI ();
	}
	

	void Update () {
	
	}

	void OnEnable(){
		SetUI ();
	}

	/// <summary>
	/// Each flag is checked on its own, so one call can change any number of buttons. A button's
	/// field must be assigned whenever its flag is true, or the call throws at that button. If a
	/// load finds nothing of type Texture2D, the button's texture is set to null.
	/// </summary>
	public void SetUI(){
		if (GameIDs.Instance.All) {
			Texture2D texture = Resources.Load ("Store/1") as Texture2D;
			btnAll.mainTexture = texture;
			btnAll.MakePixelPerfect ();
		}
		if (GameIDs.Instance.Toppings) {
			Texture2D texture = Resources.Load ("Store/4") as Texture2D;
			btnToppings.mainTexture = texture;
			btnToppings.MakePixelPerfect ();
		}
		if (GameIDs.Instance.Addons) {
			Texture2D texture = Resources.Load ("Store/2") as Texture2D;
			btnAddon.mainTexture = texture;
			btnAddon.MakePixelPerfect ();
		}
		if (GameIDs.Instance.Adsfree) {
			Texture2D texture = Resources.Load ("Store/3") as Texture2D;
			btnAdsFree.mainTexture = texture;
			btnAdsFree.MakePixelPerfect ();
		}
		if (GameIDs.Instance.Tomato) {
			Texture2D texture = Resources.Load ("Store/5") as Texture2D;
			btnTomato.mainTexture = texture;
			btnTomato.MakePixelPerfect ();
		}
		if (GameIDs.Instance.Sauce) {
			Texture2D texture = Resources.Load ("Store/6") as Texture2D;
			btnSauce.mainTexture = texture;
			btnSauce.MakePixelPerfect ();
		}
		if (GameIDs.Instance.Salad) {
			Texture2D texture = Resources.Load ("Store/7") as Texture2D;
			btnSalad.mainTexture = texture;
			btnSalad.MakePixelPerfect ();
		}
		if (GameIDs.Instance.Onions) {
			Texture2D texture = Resources.Load ("Store/8") as Texture2D;
			btnOnions.mainTexture = texture;
			btnOnions.MakePixelPerfect ();
		}
		if (GameIDs.Instance.Meat) {
			Texture2D texture = Resources.Load ("Store/9") as Texture2D;
			btnMeat.mainTexture = texture;
			btnMeat.MakePixelPerfect ();
		}
		if (GameIDs.Instance.Drinks) {
			Texture2D texture = Resources.Load ("Store/10") as Texture2D;
			btnDrinks.mainTexture = texture;
			btnDrinks.MakePixelPerfect ();
		}
		if (GameIDs.Instance.Cucumber) {
			Texture2D texture = Resources.Load ("Store/11") as Texture2D;
			btnCucumber.mainTexture = texture;
			btnCucumber.MakePixelPerfect ();
		}
		if (GameIDs.Instance.Cheese) {
			Texture2D texture = Resources.Load ("Store/12") as Texture2D;
			btnCheese.mainTexture = texture;
			btnCheese.MakePixelPerfect ();
		}
		if (GameIDs.Instance.Breads) {
			Texture2D texture = Resources.Load ("Store/13") as Texture2D;
			btnBread.mainTexture = texture;
			btnBread.MakePixelPerfect ();
		}
	}
}
