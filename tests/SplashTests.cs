/*
 * Checks the Splash scene: the shown best score, the one-time TapTo hint, Play's fade into Menu,
 * the Info and HowTo panels, the link, achievements behind sign-in, the held spinner and the
 * turning looks. NearPalette, shared with the other test classes, counts a colour as close to a
 * palette entry when its r, g and b differences sum below 0.05, ignoring alpha.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SplashTests : Game
{
	[Fact]
	public void LoadOpensSplashShowingNoBestScoreAsZero()
	{
		Player.Start();
		Assert.Equal("Splash", Scene);
		Assert.Equal("0", Find("HighScore").GetComponent<GUIText>().text);
	}

	[Fact]
	public void TapToHintShowsOnTheFirstSplashOnly()
	{
		Player.Start();
		Assert.True(Shown("TapTo"));
		Player.Start();
		Assert.False(Shown("TapTo"));
	}

	[Fact]
	public void HighScoreShowsTheSavedBest()
	{
		PlayerPrefs.SetInt("highScore", 57);
		Player.Start();
		Assert.Equal("57", Find("HighScore").GetComponent<GUIText>().text);
	}

	[Fact]
	public void TappingPlayFadesAndOpensMenuTwoSecondsLater()
	{
		Player.Start();
		Run("tap Play");
		Assert.True(Shown("FadeScreen"));
		Assert.False(Shown("TapTo"));
		Assert.Equal("default", Clip("Light"));
		Assert.Equal("splashAnim", Clip("Main Camera"));
		Run("wait 1.9");
		// Menu loads between 1.9 and 2.1 s after the tap.
		Assert.Equal("Splash", Scene);
		Run("wait 0.2");
		Assert.Equal("Menu", Scene);
	}

	[Fact]
	public void InfoAndHowToOpenTheirPanelsInPlaceOfTitleAndBackReturns()
	{
		Player.Start();
		foreach (var (button, panel, back) in new[] { ("Info", "InfoPanel", "InfoBack"), ("HowTo", "HowToPanel", "HowToBack") })
		{
			Run("tap " + button);
			Assert.True(Shown(panel));
			Assert.False(Shown("Title"));
			Run("tap " + back);
			Assert.False(Shown(panel));
			Assert.True(Shown("Title"));
		}
	}

	[Fact]
	public void ClickingLinkOpensItsUrl()
	{
		Player.Start();
		Assert.Contains("URL opened: https://example.org/", Output("click Link"));
	}

	[Fact]
	public void AchievementsShowOnlyWhenSignedIn()
	{
		Player.Start();
		Assert.DoesNotContain("Achievements view shown", Output("tap Achievements"));
		// signin signs in the local user, who starts signed out.
		Assert.Contains("Achievements view shown", Output("signin", "tap Achievements"));
	}

	[Fact]
	public void SpinnerReversesWhileHeldAndRestoresOnRelease()
	{
		Player.Start();
		var spinner = Find("Spinner").GetComponent<SpinController>();
		var point = new Vector2(4, 3);
		Engine.Touch(point, TouchPhase.Began);
		Engine.Step();
		Assert.Equal(-5, spinner.speed);
		float held = Z("Spinner");
		Engine.Step();
		// At speed -5, one frame turns the spinner 5 degrees back, read as 355 since angles stay
		// in [0, 360).
		Assert.Equal(355, (Z("Spinner") - held + 360) % 360, 2);
		Engine.Touch(point, TouchPhase.Ended);
		Engine.Step();
		Assert.Equal(5, spinner.speed);
	}

	[Fact]
	public void SplashLooksTurnAndFade()
	{
		Player.Start();
		float bg = Z("BG"), prism = Z("Prism");
		var background = Camera.main.backgroundColor;
		Run("wait 1");
		// BG turns 140 degrees a second and Prism 20.
		Assert.Equal((bg + 140) % 360, Z("BG"), 1);
		Assert.Equal((prism + 20) % 360, Z("Prism"), 1);
		Run("wait 1.4");
		Assert.True(NearPalette(Find("Play").GetComponent<Renderer>().material.color, Find("Play").GetComponent<play>().lightcolour));
		Run("wait 4");
		// Within 6.4 s the camera's background colour has changed.
		Assert.NotEqual(background, Camera.main.backgroundColor);
	}

	/// <summary>Whether the colour has nearly reached one of the palette's.</summary>
	internal static bool NearPalette(Color c, Color[] palette) =>
		palette.Any(p => System.Math.Abs(p.r - c.r) + System.Math.Abs(p.g - c.g) + System.Math.Abs(p.b - c.b) < 0.05);
}
