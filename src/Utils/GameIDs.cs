using UnityEngine;

/// <summary>
/// The game's ids for the ad, billing and analytics services, and the packages bought in the store.
/// A package is kept in PlayerPrefs so that it outlives a level load; it is false until its purchase succeeds.
/// </summary>
public class GameIDs
{
	public const string APPLOVIN_APP_ID_ANDROID = "YOUR_APPLOVIN_ANDROID_SDK_KEY";
	public const string ADMOB_APP_ID_ANDROID = "YOUR_ADMOB_ANDROID_AD_UNIT_ID";
	public const string ANDROID_INAPP_PURCHASE_KEY = "YOUR_ANDROID_INAPP_PURCHASE_KEY";
	public const string GOOGLE_ANALYTICS_ID_ANDROID = "YOUR_GOOGLE_ANALYTICS_ANDROID_ID";
	public const string APP_VERSION_NO = "1.0";

	private static GameIDs instance;

	public static GameIDs Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new GameIDs();
			}
			return instance;
		}
	}

	public bool All { get { return Get("All"); } set { Set("All", value); } }
	public bool Adsfree { get { return Get("Adsfree"); } set { Set("Adsfree", value); } }
	public bool Breads { get { return Get("Breads"); } set { Set("Breads", value); } }
	public bool Toppings { get { return Get("Toppings"); } set { Set("Toppings", value); } }
	public bool Salad { get { return Get("Salad"); } set { Set("Salad", value); } }
	public bool Sauce { get { return Get("Sauce"); } set { Set("Sauce", value); } }
	public bool Addons { get { return Get("Addons"); } set { Set("Addons", value); } }
	public bool Cheese { get { return Get("Cheese"); } set { Set("Cheese", value); } }
	public bool Cucumber { get { return Get("Cucumber"); } set { Set("Cucumber", value); } }
	public bool Onions { get { return Get("Onions"); } set { Set("Onions", value); } }
	public bool Drinks { get { return Get("Drinks"); } set { Set("Drinks", value); } }
	public bool Meat { get { return Get("Meat"); } set { Set("Meat", value); } }
	public bool Tomato { get { return Get("Tomato"); } set { Set("Tomato", value); } }

	bool Get(string package)
	{
		return PlayerPrefs.GetInt(package) == 1;
	}

	void Set(string package, bool bought)
	{
		PlayerPrefs.SetInt(package, bought ? 1 : 0);
	}
}
