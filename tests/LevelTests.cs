/*
 * Opens each level from the menu and checks its music handover, spawn points and launch forces,
 * speed milestones, W clips, scoring and hype, and the turning and fading looks. Play unlocks
 * levels 4 to 6 and runs one frame in, and Launch waits for the newest live triangle; the tests
 * build on these two.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Game
{
	/// <summary>Opens the level from the menu, with levels 4 to 6 unlocked, and runs its first frame.</summary>
	static void Play(int level)
	{
		// highScore1 to highScore3 at 20, 30 and 40 are the scores MenuTests finds are needed to
		// open levels 4, 5 and 6.
		PlayerPrefs.SetInt("highScore1", 20);
		PlayerPrefs.SetInt("highScore2", 30);
		PlayerPrefs.SetInt("highScore3", 40);
		OpenLevel(level);
		Assert.Equal("Level" + level, Scene);
		Engine.Step();
	}

	static GameObject Launch()
	{
		// Gives up after 200 frames, and Launch then returns null.
		for (int i = 0; i < 200 && Newest("Triangle(Clone)") == null; i++) Engine.Step();
		return Newest("Triangle(Clone)");
	}

	[Fact]
	public void MusicLivesOnIntoMenuAndGivesWayToTheLevelsOwn()
	{
		PlayerPrefs.SetInt("firstTimeMenu", 1);
		Player.Start();
		var music = Find("Music").GetComponent<AudioSource>();
		Run("wait 1");
		Assert.True(music.isPlaying && music.timeSamples > 40000);
		Run("key Return");
		// Return restarts the music, so its position drops back near the start.
		Assert.InRange(music.timeSamples, 1, 1000);
		Run("tap Play", "wait 2.1");
		Assert.Equal("Menu", Scene);
		Assert.True(music && music.isPlaying);
		OpenLevel(1);
		Run("wait 0.1");
		var levelMusic = Find("LevelMusic");
		Assert.Equal("MusicLevel", levelMusic.tag);
		// The component now tests false, as a destroyed Unity object does: the menu music has gone
		// once the level's own music plays.
		Assert.False(music);
		Engine.Load("Level1");
		Run("wait 0.1");
		// Loading Level1 again keeps the first LevelMusic as the only one.
		Assert.Same(levelMusic, Engine.Objects.Single(o => o.name == "LevelMusic"));
	}

	[Theory]
	[InlineData(1, 10, 20, 25, 30)]
	[InlineData(2, 10, 30, 40, 50)]
	[InlineData(3, 30, 40, 50, 60)]
	[InlineData(4, 30, 30, 35, 40)]
	[InlineData(5, 30, 40, 50, 60)]
	[InlineData(6, 40, 50, 60, 70)]
	public void OneSpawnPointLaunchesAtTheCentreFasterAtEachMilestone(int level, int speed10, int speed50, int speed100, int speed200)
	{
		Play(level);
		var points = Engine.Objects.Where(o => o.transform.parent == Find("SpawnPoints").transform).ToList();
		// Spawn point counts repeat every three levels as 3, 4 and 8; level 5 gives index (5 - 1)
		// % 3 = 1, so 4 points.
		Assert.Equal(new[] { 3, 4, 8 }[(level - 1) % 3], points.Count);
		Run("wait 1.1");
		var point = Assert.Single(points, p => p.activeSelf);
		var triangle = Launch();
		Assert.False(point.activeSelf);
		Assert.True(triangle.GetComponent<MeshCollider>().convex);
		var force = triangle.GetComponent<Rigidbody>().force;
		var up = triangle.transform.rotation * new Vector3(0, 300, 0);
		Assert.Equal((up.x, up.y), (force.x, force.y));
		// Divided by 300 and compared to one decimal, the force aims from the point back to the
		// centre: a point at x = 6 needs force.x near -300.
		Assert.Equal(-point.transform.position.x / 6, force.x / 300, 1);
		Assert.Equal(-point.transform.position.y / 6, force.y / 300, 1);

		var spawner = point.GetComponent<spawnPoint>();
		float power = 300;
		foreach (var (score, factor, speed) in new[] { (10, 1.1f, speed10), (50, 1.2f, speed50), (100, 1.3f, speed100), (200, 1.4f, speed200) })
		{
			gameStorage.staticScore = score;
			Run("wait 0.06");
			// The factors compound, so after 200 the power is 300 × 1.1 × 1.2 × 1.3 × 1.4 =
			// 720.72.
			power *= factor;
			Assert.Equal(power, spawner.powerOfDirection, 2);
			Assert.Equal(speed, gameStorage.globalSpeed);
		}
	}

	[Theory]
	[InlineData(1, "1", 3)]
	[InlineData(2, "2", 4)]
	[InlineData(3, "3", 8)]
	[InlineData(4, "1", 3)]
	[InlineData(5, "2", 4)]
	[InlineData(6, "3", 8)]
	public void WPlaysTheLevelsClipsInTurnOnlyWhileTheGameIsActive(int level, string set, int clips)
	{
		Play(level);
		for (int n = 1; n <= clips; n++)
		{
			Run("key W");
			Assert.Equal(set + "-" + n, Clip("Character"));
		}
		Run("key W");
		Assert.Equal(set + "-1", Clip("Character"));
		gameStorage.activeGame = false;
		Run("key W");
		Assert.Equal(set + "-1", Clip("Character"));
	}

	[Fact]
	public void AHitOnScoreSideScoresOnceAndTenHypesTheLevel()
	{
		Play(1);
		var triangle = Launch();
		Run("hit ScoreSide");
		Assert.Equal("1", Text("ScoreText"));
		Assert.Equal("NewPoint", Clip("ScoreText"));
		Assert.NotNull(Newest("Particles(Clone)"));
		Assert.False(triangle.GetComponent<Collider>().enabled);
		// The second hit scores nothing because the collider is off, and the triangle is gone only
		// between 0.04 and 0.06 s later.
		Run("hit ScoreSide", "wait 0.04");
		Assert.Equal("1", Text("ScoreText"));
		Assert.True(triangle);
		Run("wait 0.02");
		Assert.False(triangle);

		gameStorage.staticScore = 9;
		Hit("ScoreSide");
		Run("wait 0.1");
		Assert.Equal("10", Text("ScoreText"));
		Assert.True(Shown("Hype"));
		Assert.True(Find("Main Camera").GetComponent<cameraRotate>().enabled);
		Assert.Equal(10, gameStorage.globalSpeed);
		float camera = Z("Main Camera"), bg = Z("BG");
		int direction = gameStorage.globalRot == 1 ? 1 : -1;
		Engine.Step();
		// At globalSpeed 10, one 0.02 s frame turns the camera 0.2 degrees, with its sign set by
		// globalRot, taken mod 360 as eulerAngles is.
		Assert.Equal((camera + direction * 10 * 0.02f + 360) % 360, Z("Main Camera"), 3);
		Assert.Equal(bg, Z("BG"));
	}

	[Fact]
	public void LevelLooksTurnFadeAndSettle()
	{
		Play(3);
		var eye = Find("Eye").transform;
		float bg2 = Z("BG2");
		Run("wait 1");
		Assert.Equal(bg2 - 20, Z("BG2"), 1);
		var toCharacter = Find("Character").transform.position - eye.position;
		var looking = eye.rotation * new Vector3(0, 0, 1);
		// Dividing the Eye-to-Character offset by 4.243 gives the unit direction the Eye is
		// expected to face.
		Assert.Equal(toCharacter.x / 4.243f, looking.x, 2);
		Assert.Equal(toCharacter.y / 4.243f, looking.y, 2);

		var triangle = Launch();
		var body = triangle.GetComponent<Rigidbody>();
		Assert.Equal(RigidbodyConstraints.None, body.constraints);
		Run("wait 0.06");
		Assert.Equal(RigidbodyConstraints.FreezePositionY, body.constraints);
		Run("wait 1.84");
		Assert.True(SplashTests.NearPalette(triangle.GetComponent<Light>().color, triangle.GetComponent<triangle>().lightcolour));
	}
}
