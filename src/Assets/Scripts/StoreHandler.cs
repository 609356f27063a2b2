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


	static StoreHandler instance;

	public static StoreHandler Instance{
		get{ 
			return instance;
		}
		set{ 
			instance = value;
		}
	}


	void Start () {
		instance = this;
		SetUI ();
	}
	

	void Update () {
	
	}

	void OnEnable(){
		SetUI ();
	}

	public void SetUI(){
		if (GameIDs.Instance.All) {
			Texture2D tech = Resources.Load ("Store/1") as Texture2D;
			btnAll.mainTexture = tech;
			btnAll.MakePixelPerfect ();
		}
		if (GameIDs.Instance.Toppings) {
			Texture2D tech = Resources.Load ("Store/4") as Texture2D;
			btnToppings.mainTexture = tech;
			btnToppings.MakePixelPerfect ();
		}
		if (GameIDs.Instance.Addons) {
			Texture2D tech = Resources.Load ("Store/2") as Texture2D;
			btnAddon.mainTexture = tech;
			btnAddon.MakePixelPerfect ();
		}
		if (GameIDs.Instance.Adsfree) {
			Texture2D tech = Resources.Load ("Store/3") as Texture2D;
			btnAdsFree.mainTexture = tech;
			btnAdsFree.MakePixelPerfect ();
		}
		if (GameIDs.Instance.Tomato) {
			Texture2D tech = Resources.Load ("Store/5") as Texture2D;
			btnTomato.mainTexture = tech;
			btnTomato.MakePixelPerfect ();
		}
		if (GameIDs.Instance.Sauce) {
			Texture2D tech = Resources.Load ("Store/6") as Texture2D;
			btnSauce.mainTexture = tech;
			btnSauce.MakePixelPerfect ();
		}
		if (GameIDs.Instance.Salad) {
			Texture2D tech = Resources.Load ("Store/7") as Texture2D;
			btnSalad.mainTexture = tech;
			btnSalad.MakePixelPerfect ();
		}
		if (GameIDs.Instance.Onions) {
			Texture2D tech = Resources.Load ("Store/8") as Texture2D;
			btnOnions.mainTexture = tech;
			btnOnions.MakePixelPerfect ();
		}
		if (GameIDs.Instance.Meat) {
			Texture2D tech = Resources.Load ("Store/9") as Texture2D;
			btnMeat.mainTexture = tech;
			btnMeat.MakePixelPerfect ();
		}
		if (GameIDs.Instance.Drinks) {
			Texture2D tech = Resources.Load ("Store/10") as Texture2D;
			btnDrinks.mainTexture = tech;
			btnDrinks.MakePixelPerfect ();
		}
		if (GameIDs.Instance.Cucumber) {
			Texture2D tech = Resources.Load ("Store/11") as Texture2D;
			btnCucumber.mainTexture = tech;
			btnCucumber.MakePixelPerfect ();
		}
		if (GameIDs.Instance.Cheese) {
			Texture2D tech = Resources.Load ("Store/12") as Texture2D;
			btnCheese.mainTexture = tech;
			btnCheese.MakePixelPerfect ();
		}
		if (GameIDs.Instance.Breads) {
			Texture2D tech = Resources.Load ("Store/13") as Texture2D;
			btnBread.mainTexture = tech;
			btnBread.MakePixelPerfect ();
		}
	}
}
