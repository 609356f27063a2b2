/*
 * Plays to the Final screen and checks each way of sharing the finished table (email, the photo
 * gallery and a Facebook post), then Home, which must reload the game and keep purchases. Saved
 * files are found by pulling their paths out of the printed log.
 */
using System.IO;
using System.Text.RegularExpressions;
using Facebook;
using UnityEngine;
using Xunit;

/// <summary>Jobs 29-32: sharing the finished table, and home.</summary>
public class SharingTests : Game
{
	[Fact]
	public void EmailSendsTheScreenshot()
	{
		ToFinal();
		Run("click SemiFinal/Final/Buttons/btnEmail");
		Assert.False(Shown("SemiFinal/Final/Buttons"));
		string run = Run("wait 3");
		// The path of the saved ScreenShot<n>.png comes from the launch line printed during the
		// wait; the Buttons, hidden while the shot is taken, are back by then.
		string file = Regex.Match(run, @"MainActivity\.Launch\(com\.unity3d\.player\.UnityPlayer\.currentActivity, (.*ScreenShot\d+\.png)\)").Groups[1].Value;
		Assert.StartsWith(Application.persistentDataPath, file);
		Assert.True(File.Exists(file));
		Assert.Contains("Saved", run);
		Assert.True(Shown("SemiFinal/Final/Buttons"));
		Assert.Contains("&el=Email", Log);
	}

	[Fact]
	public void PhotoIsSavedToTheGallery()
	{
		ToFinal();
		string run = Run("click SemiFinal/Final/Buttons/btnPhoto");
		Assert.True(File.Exists(Regex.Match(run, "Screenshot saved to (.*)").Groups[1].Value.Trim()));
		Assert.Contains("Alert: Fresh Sandwich Factory: Photo Captured [Ok]", run);
	}

	[Fact]
	public void FacebookPostsThePicture()
	{
		ToFinal();
		Assert.NotNull(GameObject.Find("UnityFacebookSDKPlugin").GetComponent<IOSFacebookLoader>());
		Assert.Contains("FB.Init completed", Log);
		string run = Run("click SemiFinal/Final/Buttons/btnFb");
		// Login succeeds at once, so the picture is posted as MyCreation.png straight after the
		// click.
		Assert.Contains("Facebook: POST me/photos with MyCreation.png", run);
		Assert.Contains("Picture Posted", run);
		Assert.True(FB.IsLoggedIn);
	}

	[Fact]
	public void HomeLoadsTheGameAgainAndKeepsPurchases()
	{
		ToFinal();
		IABAndroidManager.purchaseSucceeded("com.delicious.sandwich.maker.breads");
		Run("click SemiFinal/Final/Buttons/btnHome");
		Assert.True(Shown("Home"));
		Assert.False(Shown("SemiFinal"));
		Assert.Null(At("SemiFinal/Sandwich(Clone)"));
		Assert.True(GameIDs.Instance.Breads);
		Assert.False(At("Bread/3/lock").activeSelf);
		Assert.NotNull(GameObject.Find("Fresh Sandwich Maker"));
	}
}
