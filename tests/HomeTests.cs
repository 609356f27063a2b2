/*
 * Drives the home screen's buttons and the back key, checking which screens are shown, the audio
 * volume, the saved language and the analytics or alert text that each action prints.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 1-8 of the home screen.</summary>
public class HomeTests : Game
{
	[Fact]
	public void PlayShowsTheBreadsAndSendsThePlayEvent()
	{
		string run = Run("click Home/btnPlay");
		Assert.False(Shown("Home"));
		Assert.True(Shown("Bread"));
		Assert.Contains("&ec=Game+Play&ea=Button&el=Play", run);
	}

	[Fact]
	public void PrivacyPolicyShowsAndOkGoesBack()
	{
		Run("click Home/btnPrivacyPolicy");
		Assert.True(Shown("PrivacyPolicy"));
		Assert.False(Shown("Home"));
		Run("click PrivacyPolicy/btnOK");
		Assert.False(Shown("PrivacyPolicy"));
		Assert.True(Shown("Home"));
	}

	[Fact]
	public void MusicTurnsTheSoundOffAndOn()
	{
		Run("click Home/btnMusic");
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(Shown("Home/btnMusic/musicOff"));
		Assert.False(Shown("Home/btnMusic/musicOn"));
		Run("click Home/btnMusic");
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(Shown("Home/btnMusic/musicOn"));
		Assert.False(Shown("Home/btnMusic/musicOff"));
	}

	[Fact]
	public void RateOpensTheMarketPage()
	{
		string run = Run("click Home/btnFeedBack");
		Assert.Contains("OpenURL market://details?id=com.peltenix.delicious.sandwich.maker", run);
		Assert.Contains("&ec=Networking&ea=Share&el=Rate", run);
	}

	[Fact]
	public void MoreGamesShowsChartboostsPage()
	{
		string run = Run("click Home/btnMoreGames");
		Assert.Contains("Chartboost: more apps page shown", run);
		Assert.Contains("&el=MoreGames", run);
	}

	[Fact]
	public void LanguageIsChosenFromTheTableAndSaved()
	{
		// The popup lists the languages in the Localization table, which here is only English.
		Assert.Equal(new[] { "English" }, At("Home/Language").GetComponent<UIPopupList>().items);
		Run("pick Home/Language English");
		Assert.Equal("English", Localization.language);
		// Reading PlayerPrefs directly shows that the choice is saved under "Language", not just
		// held in memory.
		Assert.Equal("English", PlayerPrefs.GetString("Language"));
	}

	[Fact]
	public void BackKeyAsksToQuit()
	{
		Assert.Contains("Alert: Quit Fresh Sandwich Factory: Do you really want to quit Fresh Sandwich Factory? [Yes] [No]", Run("key Escape"));
	}

	[Fact]
	public void StoreSlidesInAndCancelSlidesBack()
	{
		Run("click Home/btnStore");
		Assert.True(Shown("Store"));
		// A speed of -1 plays UpOut backwards, which slides the store in, and Home stays shown
		// until that slide has ended.
		Assert.Equal(-1f, At("Store").animation["UpOut"].speed);
		Assert.True(Shown("Home"));
		Run("wait 2.1");
		Assert.False(Shown("Home"));
		string run = Run("click Store/btnCancel");
		// Cancel plays Home's DownIn forward from time 0 and shows Home at once, while Store stays
		// shown until its own slide ends.
		Assert.Contains("Home: animation DownIn plays at speed 1 from 0", run);
		Assert.True(Shown("Home"));
		Assert.True(Shown("Store"));
		Run("wait 2.1");
		Assert.False(Shown("Store"));
	}
}
