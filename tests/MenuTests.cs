/*
 * Drives the Menu scene: the first-run tutorial and its two ways out, the level picker stepping
 * round 1 to 6 with Right and Left, the locks on levels 4 to 6, Back to Splash, and the turning
 * and fading looks. FirstMenu leaves firstTimeMenu unset so the tutorial shows, while the other
 * tests go through OpenMenu, which skips it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
	/// <summary>
	/// Hidden while the tutorial is up and shown once it is closed.
	/// </summary>
	static readonly string[] picker = { "Prisma", "Levels", "Arrows", "Score", "Back" };

	static void FirstMenu()
	{
		Player.Start();
		Run("tap Play", "wait 2.1");
		Assert.True(Shown("Tuto"));
		Assert.All(picker, name => Assert.False(Shown(name)));
	}

	[Fact]
	public void TutorialYesOpensHowToAndDoneBringsThePickerBack()
	{
		FirstMenu();
		Run("tap Yes");
		Assert.True(Shown("HowTo"));
		Assert.False(Shown("Tuto"));
		Run("tap Done");
		Assert.False(Shown("HowTo"));
		Assert.All(picker, name => Assert.True(Shown(name)));
	}

	[Fact]
	public void TutorialNoShowsYouCanAndGotItBringsThePickerBackForGood()
	{
		FirstMenu();
		Run("tap No");
		Assert.True(Shown("YouCan") && Shown("GotIt"));
		Assert.False(Shown("WouldYou") || Shown("Yes") || Shown("No"));
		Run("tap GotIt");
		Assert.False(Shown("Tuto"));
		Assert.All(picker, name => Assert.True(Shown(name)));
		// Tuto stays hidden on the next visit to Menu, so closing it with GotIt is remembered.
		Run("tap Back", "tap Play", "wait 2.1");
		Assert.Equal("Menu", Scene);
		Assert.False(Shown("Tuto"));
	}

	[Fact]
	public void RightStepsRoundTheLevelsWithTheirModelAndBestAndIgnoresAPressMidSwitch()
	{
		// Level n's best is 40 + n, so the shown score names the level: level 3 shows 43.
		for (int n = 1; n <= 6; n++) PlayerPrefs.SetInt("highScore" + n, 40 + n);
		OpenMenu();
		Run("wait 0.6");
		Assert.Equal("41", Text("HighScore"));
		// The second Right lands while the first switch is still running and is ignored, so the
		// picker stops at 2.
		Run("tap Right", "tap Right", "wait 1.6");
		Assert.Equal(2, menuStorage.switchNum);
		// From 2, five more Rights reach 6 and wrap round to 1.
		foreach (int n in new[] { 3, 4, 5, 6, 1 })
		{
			Run("tap Right", "wait 1.6");
			Assert.Equal(n, menuStorage.switchNum);
			Assert.Equal(new[] { "Model" + n }, Enumerable.Range(1, 6).Select(m => "Model" + m).Where(Shown));
			Assert.Equal("" + (40 + n), Text("HighScore"));
		}
	}

	[Fact]
	public void LeftStepsFromOneToSix()
	{
		OpenMenu();
		// Left from 1 wraps round to 6.
		Run("wait 0.6", "tap Left", "wait 1.6");
		Assert.Equal(6, menuStorage.switchNum);
		Assert.True(Shown("Model6"));
		Assert.False(Shown("Model1"));
	}

	[Theory]
	[InlineData(4, "highScore1", 20)]
	[InlineData(5, "highScore2", 30)]
	[InlineData(6, "highScore3", 40)]
	public void LockedLevelsWarnUntilTheirUnlockScore(int level, string key, int unlock)
	{
		// One below the unlock score keeps the level shut; the second half, from a new world,
		// opens it at exactly that score.
		PlayerPrefs.SetInt(key, unlock - 1);
		OpenLevel(level);
		Assert.Equal("Menu", Scene);
		Assert.True(Shown("Lock"));
		Assert.False(Find("HighScore").GetComponent<Renderer>().enabled);
		Assert.True(Shown("Warning" + level));
		Run("wait 2.1");
		Assert.False(Shown("Warning" + level));

		NewWorld();
		PlayerPrefs.SetInt(key, unlock);
		OpenLevel(level);
		Assert.Equal("Level" + level, Scene);
	}

	[Fact]
	public void UnlockedLevelShowsItsScoreAndNoLock()
	{
		PlayerPrefs.SetInt("highScore1", 20);
		PlayerPrefs.SetInt("highScore4", 7);
		OpenMenu();
		Run("wait 0.6", "tap Right", "wait 1.6", "tap Right", "wait 1.6", "tap Right", "wait 1.6");
		Assert.False(Shown("Lock"));
		Assert.True(Find("HighScore").GetComponent<Renderer>().enabled);
		Assert.Equal("7", Text("HighScore"));
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	public void PrismaOpensTheFirstThreeLevels(int level)
	{
		OpenLevel(level);
		Assert.Equal("Level" + level, Scene);
	}

	[Fact]
	public void BestShowsLevelTwosBest()
	{
		PlayerPrefs.SetInt("highScore2", 12);
		OpenMenu();
		Assert.Equal("12", Text("Best"));
	}

	[Fact]
	public void BackOpensSplashWithThePickerAtOne()
	{
		OpenMenu();
		Run("wait 0.6", "tap Right", "wait 1.6", "tap Back");
		Assert.Equal("Splash", Scene);
		Assert.Equal(1, menuStorage.switchNum);
	}

	[Fact]
	public void MenuLooksTurnAndFade()
	{
		OpenMenu();
		float bg = Z("MenuBG");
		Run("wait 1");
		// MenuBG turns 20 degrees in a second.
		Assert.Equal((bg + 20) % 360, Z("MenuBG"), 1);
		Assert.Equal("menuAnim", Clip("Camera"));
		Run("wait 1.3");
		var light = Find("Light");
		Assert.True(SplashTests.NearPalette(light.GetComponent<Light>().color, light.GetComponent<menuTriangle>().lightcolour));
		Run("wait 2.1");
		var prisma = Find("Prisma");
		Assert.True(SplashTests.NearPalette(prisma.GetComponent<Renderer>().material.color, prisma.GetComponent<menuPlay>().lightcolour));
	}
}
