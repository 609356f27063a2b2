/*
 * Holds shared string constants: Resources folder prefixes, GameObject tags and button names,
 * which must match the assets, tags and object names in the project exactly, including case.
 */
using UnityEngine;

public class GameConstants : MonoBehaviour {
	public const string btnNamePlay = "btnPlay";

	/// <summary>
	/// Folder prefixes end in a slash so an item number can be appended directly, as in
	/// pathPrefabCheese + "3" giving "PrefabImage/Cheese/3".
	/// </summary>
	public const string pathMeat = "Meat/"; 
	public const string pathBreads = "Bread/";
	public const string pathStoreItems = "Store/";
	public const string pathTopNavMeat = "Meat/TopNav/";
	public const string pathPrefabMeat = "PrefabImage/Meat/";
	public const string pathPrefabOnion = "PrefabImage/Onion/";
	public const string pathPrefabSalad = "PrefabImage/Salad/";
	public const string pathPrefabXTras = "PrefabImage/Xtras/";
	/// <summary>
	/// The sauce spawn in DragRelease builds its path from GameManager.SaucePrefabPath instead of
	/// this value.
	/// </summary>
	public const string pathPrefabSauce = "PrefabImage/Sauces/";
	public const string pathPrefabTomato = "PrefabImage/Tomato/";
	public const string pathPrefabCheese = "PrefabImage/Cheese/";
	public const string pathPrefabCucumber = "PrefabImage/Cucumber/";
	public const string pathPrefabDecoration = "PrefabImage/Decoration/";

    /// <summary>
    /// These are compared with GameObject.tag in DragRelease's switch, where meat is not among the
    /// cases because meat spawns through AddMeatPrefab.
    /// </summary>
    public const string tagIngredMeat = "meat";
	public const string tagIngredXTras = "XTras";
	public const string tagIngredSalad = "salad";
	public const string tagIngredSauce = "sauce";
	public const string tagIngredOnions = "onion";
	public const string tagIngredTomato = "tomato";
	public const string tagIngredCheese = "cheese";
	public const string tagIngredCucumber = "cucumber"; 
	public const string tagIngredDecoration = "decoration";

	public const string btnBGS = "btnBGS";
	public const string btnNext  = "btnNext";
	public const string btnMeat = "btnMeat";
	public const string btnOnion = "btnOnion";
	public const string btnSalad = "btnSalad";
	public const string btnSauce = "btnSauce";
	public const string btnXTras  = "btnXtras";
	public const string btnDrink  = "btnDrinks";
	public const string btnTomato = "btnTomato";
	public const string btnCheese = "btnCheese";
	public const string btnCancel = "btnCancel";
	public const string btnNuggets = "btnNuggets";
	public const string btnCucumber = "btnCucumber";
	public const string btnDecoration = "btnDecoration";
	/// <summary>
	/// tagBtnBGS holds the same string as btnBGS.
	/// </summary>
	public const string tagBtnBGS = "btnBGS";
	public const string tagBtnDrinks = "btnDrinks";
	public const string tagBtnNuggets = "btnNuggets";
	public const string tagBtnPlayScreen = "PlayScreenButton";

	public const string pathDrinks = "SemiFinal/Drinks/";
	public const string pathBackGrounds = "SemiFinal/BG/";
	public const string pathNuggets = "SemiFinal/Nuggets/";
}
