/*
 * Loses rounds of a level on LoseSide and checks the lost screen, the saved bests, and where Again
 * and Menu lead. Round scores its points first, then checks the slow-down to 0.9.
 */
using UnityEngine;
using Xunit;

public class LoseTests : Game
{
	/// <summary>Scores the points in the level, then loses the round.</summary>
	static void Round(int points)
	{
		for (int n = 0; n < points; n++) Hit("ScoreSide");
		Hit("LoseSide");
		Assert.Equal(0.9f, Time.timeScale);
		Assert.Equal(0.9f, Find("LevelMusic").GetComponent<AudioSource>().pitch);
		Run("wait 0.1");
	}

	[Fact]
	public void LosingEndsTheRoundAndKeepsTheBest()
	{
		PlayerPrefs.SetInt("highScore", 1);
		OpenLevel(2);
		Round(2);
		Assert.False(gameStorage.activeGame);
		Assert.False(Shown("Character") || Shown("SpawnPoints") || Shown("ScoreText"));
		Assert.True(Shown("Signs") && Shown("Again") && Shown("Menu") && Shown("BigScore"));
		Assert.Equal("2", Text("BigScore"));
		Assert.Equal(2, PlayerPrefs.GetInt("highScore2"));
		// highScore is raised from 1 to the new level best, and the later round of 1 leaves both
		// at 2.
		Assert.Equal(2, PlayerPrefs.GetInt("highScore"));
		Assert.Equal(0, gameStorage.staticScore);

		Run("tap Again");
		Round(1);
		Assert.Equal("1", Text("BigScore"));
		Assert.Equal(2, PlayerPrefs.GetInt("highScore2"));
		Assert.Equal(2, PlayerPrefs.GetInt("highScore"));
	}

	[Fact]
	public void AgainReplaysTheLevelFromZeroAtFullSpeed()
	{
		OpenLevel(3);
		Round(1);
		var lost = Find("Character");
		Run("tap Again", "wait 0.1");
		Assert.Equal("Level3", Scene);
		// Again reloads the scene, so Character is a new object.
		Assert.NotSame(lost, Find("Character"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, Find("LevelMusic").GetComponent<AudioSource>().pitch);
		Assert.Equal("0", Text("ScoreText"));
		Hit("ScoreSide");
		Assert.Equal("1", Text("ScoreText"));
		Run("key W");
		// W answering after Again shows the game is active once more.
		Assert.Equal("3-1", Clip("Character"));
	}

	[Fact]
	public void MenuOpensThePickerAtOneWithTheNewBest()
	{
		OpenLevel(1);
		Round(2);
		Run("tap Menu", "wait 0.6");
		Assert.Equal("Menu", Scene);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1, menuStorage.switchNum);
		Assert.Equal("2", Text("HighScore"));
	}

	[Fact]
	public void LevelFiveOpenedAfterALostRoundCountsAHit()
	{
		PlayerPrefs.SetInt("highScore2", 30);
		OpenLevel(1);
		// Round(0) loses at once, with no points.
		Round(0);
		Run("tap Menu", "wait 0.6");
		OpenLevel(5);
		Assert.Equal("Level5", Scene);
		Hit("ScoreSide");
		Assert.Equal("1", Text("ScoreText"));
	}
}
