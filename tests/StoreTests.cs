/*
 * Checks the store's package buttons, restore and purchases, and how a bought package unlocks its
 * items across the screens. Every store request fails, so a purchase happens only when a test
 * calls IABAndroidManager.purchaseSucceeded, and the result is read from GameIDs and the items'
 * lock objects.
 */
using Xunit;

/// <summary>Jobs 9-12: the store answers unpaid; only the test's own call makes a purchase succeed.</summary>
public class StoreTests : Game
{
	[Fact]
	public void EachPackageIsAskedForAndFails()
	{
		// Each row pairs a store button with the last part of its product id; the two don't always
		// match, since btnOnion asks for "onions" and btnMeat for "meats".
		string[,] packages = {
			{ "btnAll", "all" }, { "btnAdsFree", "adsfree" }, { "btnBread", "breads" }, { "btnToppings", "toppings" },
			{ "btnSalad", "salad" }, { "btnSauce", "sauce" }, { "btnCheese", "cheese" }, { "btnCucumber", "cucumber" },
			{ "btnOnion", "onions" }, { "btnDrink", "drinks" }, { "btnMeat", "meats" }, { "btnTomato", "tomato" }, { "btnAddon", "addons" } };
		Run("click Home/btnStore");
		for (int i = 0; i < packages.GetLength(0); i++)
		{
			string run = Run("click Store/" + packages[i, 0]);
			// The newline marks where the id ends, so one id can't pass as the prefix of a longer
			// one.
			Assert.Contains("IABAndroid.purchaseProduct com.delicious.sandwich.maker." + packages[i, 1] + "\n", run);
			Assert.Contains("Purchase Failed", run);
		}
		Assert.False(GameIDs.Instance.All || GameIDs.Instance.Cheese || GameIDs.Instance.Adsfree);
		// A failed purchase changes nothing: the packages stay false and bread 3 stays locked.
		Assert.True(At("Bread/3/lock").activeSelf);
	}

	[Fact]
	public void RestoreFindsNothingBought()
	{
		string run = Run("click Home/btnStore", "click Store/btnRestore");
		Assert.Contains("Alert: Fresh Sandwich Factory: Restore Purchase Successfull [Ok]", run);
		Assert.Null(Texture("Store/btnCheese"));
		Assert.True(Clickable("Store/btnCheese"));
	}

	[Fact]
	public void PurchaseUnlocksItsPackage()
	{
		Run("click Home/btnStore");
		IABAndroidManager.purchaseSucceeded("com.delicious.sandwich.maker.cheese");
		Assert.True(GameIDs.Instance.Cheese);
		Assert.False(GameIDs.Instance.Tomato);
		// Cheese unlocks cheese item 3 but not tomato's; its store button is disabled and shows
		// art Store/12, and the IAP label reads CheesUnlock as the game sends it.
		Assert.False(At("Play/Scroll/Cheese/Grid/3/lock").activeSelf);
		Assert.True(At("Play/Scroll/Tomato/Grid/3/lock").activeSelf);
		Assert.False(Clickable("Store/btnCheese"));
		Assert.Equal("Store/12", Texture("Store/btnCheese"));
		Assert.Contains("Alert: Fresh Sandwich Factory: Cheese Items Purchase Successfull [Ok]", Log);
		Assert.Contains("&ec=IAP&ea=IAPPurchase&el=IAP+CheesUnlock", Log);
	}

	[Fact]
	public void AllUnlocksEveryPackage()
	{
		IABAndroidManager.purchaseSucceeded("com.delicious.sandwich.maker.all");
		Assert.True(GameIDs.Instance.Adsfree && GameIDs.Instance.Breads && GameIDs.Instance.Drinks && GameIDs.Instance.Addons);
		foreach (string locked in new[] { "Bread/3", "Meat/3", "Play/Scroll/XTras/Grid/4", "Play/Scroll/Decoration/Grid/3", "SemiFinal/popup/ppDrinks/3" })
			Assert.False(At(locked + "/lock").activeSelf);
		// After All, both the All button and the AdsFree button are disabled.
		Assert.False(Clickable("Store/btnAll") || At("Store/btnAdsFree").GetComponent<UIButton>().isEnabled);
	}

	[Fact]
	public void LockedItemsAskForTheirPackageAndAddNothing()
	{
		Assert.Contains("purchaseProduct com.delicious.sandwich.maker.breads", Run("click Home/btnPlay", "click Bread/3"));
		Assert.True(Shown("Bread"));
		Assert.Contains("purchaseProduct com.delicious.sandwich.maker.meats", Run("click Bread/1", "click Meat/3"));
		Assert.True(Shown("Meat"));
		Run("click Meat/1", "click Fry/btnPan", "click Fry/btnOil", "click Fry/btnItem", "click Fry/btnOn", "wait 12", "click Fry/btnOff", "click Fry/btnNext");
		Assert.Contains("purchaseProduct com.delicious.sandwich.maker.toppings", Run("drop Play/Scroll/XTras/Grid/4"));
		Assert.Contains("purchaseProduct com.delicious.sandwich.maker.cheese", Run("click Play/btnCheese", "drop Play/Scroll/Cheese/Grid/3"));
		// Neither locked drop added a piece, so the sandwich holds only its three bread parts.
		Assert.Equal(3, At("Play/Sandwich").transform.childCount);
		Run("drop Play/Scroll/Cheese/Grid/2", "click Play/Sandwich/Side", "wait 1", "click Play/btnNext", "click SemiFinal/base/btnDrinks");
		Assert.Contains("purchaseProduct com.delicious.sandwich.maker.drinks", Run("click SemiFinal/popup/ppDrinks/3"));
		Assert.False(Shown("SemiFinal/drink"));
	}

	[Fact]
	public void PurchasedItemIsAdded()
	{
		ToPlay();
		IABAndroidManager.purchaseSucceeded("com.delicious.sandwich.maker.cheese");
		Run("click Play/btnCheese", "drop Play/Scroll/Cheese/Grid/3");
		// Bought mid-game, cheese 3 drops onto the sandwich like any free item.
		Assert.Equal("PrefabImage/Cheese/3", Texture("Play/Sandwich/Ingredient(Clone)"));
	}
}
