/*
 * Walks the sandwich screens in order (bread, meat, frying, building on Play, dressing the
 * SemiFinal table) and checks the paths GameManager stores, which controls are shown or clickable,
 * and where each added piece lands. Most tests begin from ToPlay or ToTable, at the screen they
 * check.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 13-28: making the sandwich and dressing the table.</summary>
public class SandwichTests : Game
{
	static string[] Pieces()
	{
		// Only children named Ingredient(Clone) are kept, so the bread's Bottom, Side and Top are
		// left out; each piece becomes a string such as "PrefabImage/Xtras/3 0 (0.05, -265, 0)",
		// made of its texture name, depth and local position.
		return At("Play/Sandwich").transform.Cast<Transform>().Where(t => t.name == "Ingredient(Clone)")
			.Select(t => t.GetComponent<UITexture>()).Select(w => w.mainTexture.name + " " + w.depth + " " + w.transform.localPosition).ToArray();
	}

	[Fact]
	public void BreadSetsTheBreadAndSaucePaths()
	{
		Run("click Home/btnPlay", "click Bread/1");
		Assert.Equal("Bread/1", GameManager.Instance.BreadPath);
		// Choosing bread 1 also chooses sauce set 1, so sauce art on Play later comes from
		// PrefabImage/Sauces/1.
		Assert.Equal("PrefabImage/Sauces/1", GameManager.Instance.SaucePrefabPath);
		Assert.True(Shown("Meat"));
		Assert.False(Shown("Bread"));
	}

	[Fact]
	public void MeatSetsTheMeatPaths()
	{
		Run("click Home/btnPlay", "click Bread/1", "click Meat/2");
		Assert.Equal("Meat/2", GameManager.Instance.MeatPath);
		Assert.Equal("Meat/TopNav/2", GameManager.Instance.MeatTopNavPath);
		Assert.Equal("PrefabImage/Meat/2", GameManager.Instance.MeatPrefabPath);
		Assert.True(Shown("Fry"));
	}

	[Fact]
	public void FryingGoesPanOilItemOnOff()
	{
		Run("click Home/btnPlay", "click Bread/1", "click Meat/2");
		Assert.Equal(new[] { "Meat/TopNav/2", "Meat/2/1", "Meat/2/2" }, new[] { Texture("Fry/btnItem"), Texture("Fry/itemOne"), Texture("Fry/itemTwo") });
		// Clicking a disabled button prints "can't click" and does nothing, so the order pan, oil,
		// item, on is enforced.
		Assert.Contains("can't click Fry/btnOil", Run("click Fry/btnOil"));
		Run("click Fry/btnPan");
		Assert.True(Shown("Fry/panTop") && Shown("Fry/panBottom") && Clickable("Fry/btnOil"));
		Assert.False(Clickable("Fry/btnPan") || Clickable("Fry/btnItem"));
		Run("click Fry/btnOil");
		Assert.True(Shown("Fry/oil"));
		Run("click Fry/btnItem");
		Assert.True(Shown("Fry/itemOne"));
		Assert.Contains("btnPan: sound plays", Run("click Fry/btnOn"));
		Assert.False(Shown("Fry/smoke"));
		// Smoke appears 2 seconds into frying while itemOne fades; by 12 seconds itemTwo has
		// replaced itemOne and btnOff has replaced btnOn.
		Run("wait 2");
		Assert.True(Shown("Fry/smoke"));
		Assert.True(At("Fry/itemOne").GetComponent<AnimatedAlpha>().alpha < 1f);
		Run("wait 10");
		Assert.False(Shown("Fry/itemOne"));
		Assert.True(Shown("Fry/itemTwo"));
		Assert.True(Clickable("Fry/btnOff"));
		Assert.False(Shown("Fry/btnOn"));
		Run("click Fry/btnOff");
		Assert.False(Shown("Fry/smoke"));
		Assert.True(Clickable("Fry/btnNext"));
	}

	[Fact]
	public void FryNextShowsTheBreadOnTheSandwich()
	{
		ToPlay();
		Assert.False(Shown("Fry"));
		Assert.True(Shown("Play"));
		Assert.Equal(new[] { "Bread/1/1", "Bread/1/3", "Bread/1/2" }, new[] { Texture("Play/Sandwich/Bottom"), Texture("Play/Sandwich/Side"), Texture("Play/Sandwich/Top") });
	}

	[Fact]
	public void NavigationSwitchesThePanelAndResetsTheScroll()
	{
		ToPlay();
		Run("click Play/Scroll/XTras/btnUp");
		Assert.Equal(100f, At("Play/Scroll").transform.localPosition.y);
		Run("click Play/btnCheese");
		Assert.True(Shown("Play/Scroll/Cheese"));
		Assert.False(Shown("Play/Scroll/XTras"));
		Assert.Equal(0f, At("Play/Scroll").transform.localPosition.y);
		Run("click Play/btnTomato");
		Assert.True(Shown("Play/Scroll/Tomato"));
		Assert.False(Shown("Play/Scroll/Cheese"));
	}

	[Fact]
	public void DroppedIngredientsStackWithTheirArt()
	{
		ToPlay();
		Assert.False(Clickable("Play/Sandwich/Side"));
		Run("drop Play/Scroll/XTras/Grid/3", "click Play/btnSauce", "drop Play/Scroll/Sauce/Grid/2", "click Play/btnOnion", "drop Play/Scroll/Onion/Grid/1");
		// Each piece sits 5 higher and one depth above the last: the Xtras piece at -265 and depth
		// 0, sauce 2 of set 1 at -260, then the onion at -255.
		Assert.Equal(new[] { "PrefabImage/Xtras/3 0 (0.05, -265, 0)", "PrefabImage/Sauces/1/2 1 (0.05, -260, 0)", "PrefabImage/Onion/1 2 (0.05, -255, 0)" }, Pieces());
		Assert.True(Clickable("Play/Sandwich/Side"));
		Assert.True(At("Play/Sandwich/Side").GetComponent<TweenScale>().enabled);
	}

	[Fact]
	public void MeatButtonAddsTheFriedMeat()
	{
		ToPlay();
		Run("click Play/btnMeat");
		Assert.Equal(new[] { "PrefabImage/Meat/2 0 (0.05, -265, 0)" }, Pieces());
		Assert.False(Shown("Play/Scroll/XTras"));
	}

	[Fact]
	public void DecorationGoesOnTopAndItsPanelSlidesAway()
	{
		ToPlay();
		Run("drop Play/Scroll/XTras/Grid/1", "click Play/Sandwich/Side", "drop Play/Scroll/Decoration/Grid/2", "drop Play/Scroll/Decoration/Grid/1");
		// After the sandwich is closed, decorations stack above Top at -260 from depth 51:
		// decoration 2 at -255, then decoration 1 at -250, still 5 apart.
		Assert.Equal(new[] { "PrefabImage/Xtras/1 0 (0.05, -265, 0)", "PrefabImage/Decoration/2 51 (0.05, -255, 0)", "PrefabImage/Decoration/1 52 (0.05, -250, 0)" }, Pieces());
		Assert.Equal(-1000f, At("Play/Scroll/Decoration").transform.localPosition.y);
	}

	[Fact]
	public void ScrollPagesMoveAtMostTwice()
	{
		ToPlay();
		Run("click Play/btnSalad", "click Play/Scroll/Salad/btnUp", "click Play/Scroll/Salad/btnUp", "click Play/Scroll/Salad/btnUp");
		// Each btnUp moves the scroll 100, but the third press stops at 200; one btnDown goes back
		// to 100.
		Assert.Equal(200f, At("Play/Scroll").transform.localPosition.y);
		Run("click Play/Scroll/Salad/btnDown");
		Assert.Equal(100f, At("Play/Scroll").transform.localPosition.y);
	}

	[Fact]
	public void SideClosesTheSandwich()
	{
		ToPlay();
		Run("drop Play/Scroll/XTras/Grid/1", "click Play/Sandwich/Side");
		Assert.False(Shown("Play/Sandwich/Side"));
		// Closing lowers Top to -260, just above the single piece at -265, and disables the nav
		// buttons; btnNext appears only after a one-second wait.
		Assert.Equal(-260f, At("Play/Sandwich/Top").transform.localPosition.y);
		Assert.False(Shown("Play/Scroll/XTras"));
		Assert.True(Shown("Play/Scroll/Decoration"));
		Assert.False(Clickable("Play/btnCheese") || Clickable("Play/btnMeat"));
		Assert.False(Shown("Play/btnNext"));
		Run("wait 1");
		Assert.True(Shown("Play/btnNext"));
	}

	[Fact]
	public void FinishCopiesTheSandwichOntoTheTable()
	{
		ToTable();
		Assert.False(Shown("Play"));
		Assert.True(Shown("SemiFinal"));
		GameObject copy = At("SemiFinal/Sandwich(Clone)");
		// On the table the copy has its own panel at depth 15, is scaled to 0.8 and lowered to
		// -50, and its last child is the dropped Xtras piece.
		Assert.Equal(15, copy.GetComponent<UIPanel>().depth);
		Assert.Equal(0.8f, copy.transform.localScale.x, 3);
		Assert.Equal(-50f, copy.transform.localPosition.y);
		Assert.Equal("PrefabImage/Xtras/1", copy.transform.Cast<Transform>().Last().GetComponent<UITexture>().mainTexture.name);
		Assert.False(At("Play/Scroll/Decoration/Grid/1").GetComponent<UIDragObject>().enabled);
	}

	[Fact]
	public void HintHandHidesAfterFiveSeconds()
	{
		ToPlay();
		// The hint hand is still up 4.8 seconds after Play opens and is gone at 5.
		Run("wait 4.8");
		Assert.True(Shown("Play/hand"));
		Run("wait 0.2");
		Assert.False(Shown("Play/hand"));
	}

	[Fact]
	public void BackgroundIsChosenFromItsPopup()
	{
		ToTable();
		Run("click SemiFinal/base/btnBGS");
		Assert.True(Shown("SemiFinal/popup/ppBGS"));
		// While a popup is open btnNext is hidden; choosing an item closes the popup and brings
		// btnNext back.
		Assert.False(Shown("SemiFinal/btnNext"));
		Run("click SemiFinal/popup/ppBGS/2");
		Assert.Equal("SemiFinal/BG/2", Texture("SemiFinal/BG"));
		Assert.False(Shown("SemiFinal/popup"));
		Assert.True(Shown("SemiFinal/btnNext"));
	}

	[Fact]
	public void DrinkTwoIsThePineapple()
	{
		ToTable();
		Run("click SemiFinal/base/btnDrinks", "click SemiFinal/popup/ppDrinks/1");
		Assert.Equal("SemiFinal/Drinks/1", Texture("SemiFinal/drink"));
		Assert.True(Shown("SemiFinal/drink"));
		Run("click SemiFinal/base/btnDrinks", "click SemiFinal/popup/ppDrinks/2");
		// Drink 2 is shown by its own pineApple object, and the drink texture is hidden.
		Assert.True(Shown("SemiFinal/pineApple"));
		Assert.False(Shown("SemiFinal/drink"));
	}

	[Fact]
	public void NuggetsAndCancel()
	{
		ToTable();
		Run("click SemiFinal/base/btnNuggets", "click SemiFinal/popup/btnCancel");
		Assert.False(Shown("SemiFinal/popup"));
		Assert.False(Shown("SemiFinal/btnNext"));
		Run("click SemiFinal/base/btnNuggets", "click SemiFinal/popup/ppNuggets/1");
		Assert.Equal("SemiFinal/Nuggets/1", Texture("SemiFinal/plateTop"));
	}

	[Fact]
	public void NextShowsTheFinalScreen()
	{
		ToFinal();
		Assert.False(Shown("SemiFinal/base"));
		Assert.False(Shown("SemiFinal/btnNext"));
		Assert.True(Shown("SemiFinal/Final/Buttons"));
	}
}
