/*
 * Builds each scene's objects in code. Register maps scene names to builder methods, and
 * Engine.Load calls a builder while loading is set, so no Awake runs until the builder returns and
 * every reference between objects is already wired. The builders use Make, Button and MainCamera
 * to create objects, then fill the public fields of each script with the objects it works with.
 * Level builds six levels from three spawn-point layouts and a Triangle prefab that is given to
 * every spawn point.
 */
using System;
using UnityEngine;

/// <summary>
/// The host's part of the game's scenes: no scene files exist, so each scene's objects are made and
/// wired here, as the editor would have them. Positions are this example's own.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// This single array is shared by every script given lightcolour, so a change to its entries
	/// shows in all of them.
	/// </summary>
	static readonly Color[] palette = { new Color(1, 0.2f, 0.2f), new Color(0.2f, 1, 0.4f), new Color(0.3f, 0.5f, 1), new Color(1, 0.9f, 0.2f) };

	public static void Register()
	{
		Engine.Register("Load", () => Make("Load").AddComponent<load>());
		Engine.Register("Splash", Splash);
		Engine.Register("Menu", Menu);
		for (int id = 1; id <= 6; id++)
		{
			// Each pass needs its own copy, because the for loop's id is one variable: lambdas
			// capturing it would all see 7 when they run.
			int level = id;
			Engine.Register("Level" + id, () => Level(level));
		}
	}

	/// <summary>
	/// Positions are world positions, since Transform keeps no local offset. The parent only ties
	/// the object's activity, waking and removal to it. Components are added while the object is
	/// still active, and then SetActive hides it if asked. Inside a load, none of this wakes
	/// anything yet.
	/// </summary>
	static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null, bool active = true, params Type[] components)
	{
		var go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		go.transform.parent = parent?.transform;
		foreach (var type in components) go.AddComponent(type);
		go.SetActive(active);
		return go;
	}

	/// <summary>A touch button: a collider a unit wide at its point.</summary>
	static GameObject Button(string name, float x, float y, GameObject parent = null, bool active = true) =>
		Make(name, x, y, parent, active, typeof(Collider));

	static GameObject MainCamera(string name)
	{
		// The MainCamera tag lets Camera.main find it. At z -10, ScreenPointToRay starts behind
		// the objects at z 0 and looks along +z toward them.
		var camera = Make(name, components: new[] { typeof(Camera), typeof(Animation), typeof(TouchButtonLogic) });
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -10);
		return camera;
	}

	static void Splash()
	{
		var camera = MainCamera("Main Camera");
		camera.AddComponent<cameraScript>();
		var music = Make("Music", components: typeof(AudioSource));
		// While disabled, the source doesn't play or count samples until something enables it.
		music.GetComponent<AudioSource>().enabled = false;
		music.AddComponent<StartMenuMusic>();
		music.AddComponent<DontDestroyOnLoad>();
		music.AddComponent<AudioSamples>();
		var tapTo = Make("TapTo", active: false);
		var fadeScreen = Make("FadeScreen", active: false);
		var light = Make("Light", components: new[] { typeof(Light), typeof(Animation) });
		var title = Make("Title");
		// Play and the other title buttons are children of Title, so hiding Title hides them too.
		var play = Button("Play", 0, 0, title).AddComponent<play>();
		play.gameObject.AddComponent<Renderer>();
		play.game = "Menu";
		play.mLight = light;
		play.fadeScreen = fadeScreen;
		play.TapTo = tapTo;
		play.lightcolour = palette;
		// Each panel starts hidden as a root. Its back button is a child of the panel, so the
		// button shows only with that panel.
		var infoPanel = Make("InfoPanel", active: false);
		var howToPanel = Make("HowToPanel", active: false);
		var info = Button("Info", -4, -3, title).AddComponent<infoClick>();
		info.infoObj = infoPanel;
		info.titObj = title;
		var howTo = Button("HowTo", -2, -3, title).AddComponent<howToClick>();
		howTo.howObj = howToPanel;
		howTo.titObj = title;
		Button("Link", 2, -3, title).AddComponent<openLink>().link = "https://example.org/";
		Button("Achievements", 4, -3, title).AddComponent<Achievements>();
		var highScore = Make("HighScore", 0, 3, components: typeof(GUIText));
		highScore.AddComponent<splashScore>().highScore = highScore.GetComponent<GUIText>();
		Make("FirstTime").AddComponent<FirstTimePlay>().TapTo = tapTo;
		var infoBack = Button("InfoBack", -4, -5, infoPanel).AddComponent<goBackTitle>();
		infoBack.titObj = title;
		infoBack.infoObj = infoPanel;
		var howToBack = Button("HowToBack", -2, -5, howToPanel).AddComponent<goBackTitleHowTo>();
		howToBack.titObj = title;
		howToBack.howTo = howToPanel;
		Make("Prism", components: typeof(splashRotate));
		Make("BG", components: typeof(rotateBG));
		Button("Spinner", 4, 3).AddComponent<SpinController>().speed = 5;
	}

	static void Menu()
	{
		var camera = MainCamera("Camera");
		var score = Make("Score", 0, 3);
		// HighScore and Lock are children of Score at the same world point, so hiding Score hides
		// both.
		var highScore = Make("HighScore", 0, 3, score, components: new[] { typeof(TextMesh), typeof(Renderer) }).GetComponent<TextMesh>();
		var lockObj = Make("Lock", 0, 3, score, active: false);
		// The array is indexed by level number: only entries 4 to 6 are filled, and the rest stay
		// null. models below uses entries 1 to 6 in the same way.
		var warnings = new GameObject[7];
		for (int n = 4; n <= 6; n++)
			warnings[n] = Make("Warning" + n, active: false, components: typeof(DeleteWarning));
		var prisma = Button("Prisma", 0, 0);
		prisma.AddComponent<Renderer>();
		prisma.AddComponent<Animation>();
		prisma.AddComponent<menuPlay>().lightcolour = palette;
		var open = prisma.AddComponent<openLvl>();
		open.lockObj = lockObj;
		open.warning4 = warnings[4];
		open.warning5 = warnings[5];
		open.warning6 = warnings[6];
		var levels = Make("Levels");
		var models = new GameObject[7];
		for (int n = 1; n <= 6; n++)
			models[n] = Make("Model" + n, parent: levels);
		var arrows = Make("Arrows");
		var right = Button("Right", 3, 0, arrows);
		var left = Button("Left", -3, 0, arrows);
		// Both arrows get the same wiring and differ only in menuNum: 1 for Right and 2 for Left.
		foreach (var arrow in new[] { right, left })
		{
			arrow.AddComponent<Animation>();
			var picker = arrow.AddComponent<rotatePrisma>();
			picker.menuNum = arrow == right ? 1 : 2;
			picker.target = prisma;
			picker.target1 = models[1];
			picker.target2 = models[2];
			picker.target3 = models[3];
			picker.target4 = models[4];
			picker.target5 = models[5];
			picker.target6 = models[6];
			picker.cameraMain = camera;
			picker.left = left;
			picker.right = right;
			picker.highScore = highScore;
			picker.lockObj = lockObj;
			picker.changeLvl = 0.5f;
		}
		var back = Button("Back", -4, 3);
		back.AddComponent<goToTitle>().title = "Splash";
		Make("MenuStorage", components: typeof(menuStorage));
		Make("Light", components: typeof(Light)).AddComponent<menuTriangle>().lightcolour = palette;
		var best = Make("Best", 4, 3, components: typeof(TextMesh));
		best.AddComponent<menuScore>().highScore = best.GetComponent<TextMesh>();
		Make("MenuBG", components: typeof(menuRotate));
		var tuto = Make("Tuto", active: false);
		var howTo = Make("HowTo", active: false);
		var firstTime = Make("FirstTime").AddComponent<FirstTimePlay>();
		firstTime.Tuto = tuto;
		firstTime.Prisma = prisma;
		firstTime.Levels = levels;
		firstTime.Arrows = arrows;
		firstTime.Score = score;
		firstTime.Back = back;
		var wouldYou = Make("WouldYou", 0, 2, tuto);
		var yes = Button("Yes", -2, -2, tuto).AddComponent<Tutorial_YES>();
		yes.HowTo = howTo;
		yes.Tuto = tuto;
		var no = Button("No", 2, -2, tuto).AddComponent<Tutorial_NO>();
		// YouCan and GotIt are hidden by their own flag as well as by Tuto's, so showing Tuto
		// alone leaves them hidden.
		no.YouCan = Make("YouCan", 0, 2, tuto, active: false);
		no.WouldYou = wouldYou;
		no.Yes = yes.gameObject;
		no.GotIt = Button("GotIt", 0, -4, tuto, active: false);
		// Each pair is a button and the panel it sits in: GotIt inside Tuto, and a new Done button
		// inside HowTo. The button's DeleteTutorial gets that panel as HowTo.
		foreach (var (button, panel) in new[] { (no.GotIt, tuto), (Button("Done", 2, -4, howTo), howTo) })
		{
			var done = button.AddComponent<DeleteTutorial>();
			done.Prisma = prisma;
			done.Levels = levels;
			done.Arrows = arrows;
			done.Score = score;
			done.Back = back;
			done.HowTo = panel;
		}
	}

	/// <summary>The spawn points of a layout, each with its number in gameStorage's Deactivators and its place.</summary>
	static readonly (string name, int number, float x, float y)[][] layouts =
	{
		new[] { ("spUpLvl1", 1, 0f, 6f), ("spDRLvl1", 2, 4.2f, -4.2f), ("spDLLvl1", 3, -4.2f, -4.2f) },
		new[] { ("spUpLvl2", 1, 0f, 6f), ("spDownLvl2", 2, 0f, -6f), ("spRightLvl2", 3, 6f, 0f), ("spLeftLvl2", 4, -6f, 0f) },
		new[] { ("spUpLvl3", 1, 0f, 6f), ("spDownLvl3", 2, 0f, -6f), ("spRightLvl3", 3, 6f, 0f), ("spLeftLvl3", 4, -6f, 0f),
			("spULLvl3", 5, -4.2f, 4.2f), ("spURLvl3", 6, 4.2f, 4.2f), ("spDLLvl3", 7, -4.2f, -4.2f), ("spDRLvl3", 8, 4.2f, -4.2f) },
	};

	static void Level(int id)
	{
		var camera = MainCamera("Main Camera");
		// While disabled, cameraRotate gets no Start, Update or other frame call until something
		// enables it.
		camera.AddComponent<cameraRotate>().enabled = false;
		camera.AddComponent<cameraScript>();
		// Unlike the Splash music, this source is enabled, so it counts as playing and adds
		// samples from the first frame.
		Make("LevelMusic", components: new[] { typeof(AudioSource), typeof(DeleteMusic), typeof(DontDestroyOnLoad) });
		// A prefab stays out of the scene: it gets no messages, Find misses it, and AddComponent
		// on it wakes nothing. Instantiate makes active copies named Triangle(Clone), which is the
		// name Program's hit command looks for.
		var triangle = Engine.Prefab("Triangle");
		foreach (var type in new[] { typeof(Rigidbody), typeof(Animation), typeof(Renderer), typeof(Light) })
			triangle.AddComponent(type);
		triangle.AddComponent<triangle>().lightcolour = palette;
		triangle.AddComponent<GravityOff>();
		var particles = Engine.Prefab("Particles");
		var storage = Make("GameStorage").AddComponent<gameStorage>();
		storage.gameModeId = id;
		var spawnPoints = Make("SpawnPoints");
		// Each level takes layout (id - 1) % 3: levels 1 and 4 get the three-point layout, 2 and 5
		// the four-point one, and 3 and 6 the eight-point one.
		foreach (var (name, number, x, y) in layouts[(id - 1) % 3])
		{
			var point = Make(name, x, y, spawnPoints).AddComponent<spawnPoint>();
			point.spNumber = number;
			point.triangle = triangle;
			point.powerOfDirection = 300;
			// The angle is atan2(x, -y) in degrees. The point below at (0, -6) gives 0, right at
			// (6, 0) gives 90, above at (0, 6) gives 180, left gives -90, and (4.2, 4.2) gives
			// 135.
			point.rotateAngle = (float)(Math.Atan2(x, -y) * 180 / Math.PI);
			// Stores the point in the public gameStorage field with the same name. If a layout
			// name has no such field, GetField returns null and SetValue throws.
			typeof(gameStorage).GetField(name).SetValue(storage, point.gameObject);
		}
		var hype = Make("Hype", active: false);
		var scoreText = Make("ScoreText", 0, 4, components: new[] { typeof(TextMesh), typeof(Animation) });
		scoreText.AddComponent<Hyped>().hyped = hype;
		var signs = Make("Signs", active: false);
		// Again and Menu are children of the hidden Signs, so they show only when Signs does.
		var again = Button("Again", -2, -3, signs);
		again.AddComponent<replay>().signs = signs;
		var menu = Button("Menu", 2, -3, signs);
		menu.AddComponent<goToMenu>();
		var bigScore = Make("BigScore", 0, 1, active: false, components: typeof(TextMesh));
		bigScore.AddComponent<BigScore>().score = scoreText;
		var character = Make("Character", components: typeof(Animation));
		character.AddComponent<characterController>().character = character;
		// ScoreSide sits half a unit above the character's centre and LoseSide half a unit below.
		// Each collider spans one unit, so the two meet at the centre without overlapping.
		var scoreSide = Button("ScoreSide", 0, 0.5f, character).AddComponent<score>();
		scoreSide.scoreText = scoreText.GetComponent<TextMesh>();
		scoreSide.Particles = particles;
		scoreSide.Character = character;
		var lose = Button("LoseSide", 0, -0.5f, character).AddComponent<lose>();
		lose.signs = signs;
		lose.Again = again;
		lose.Menu = menu;
		lose.Character = character;
		lose.spawnpoints = spawnPoints;
		lose.BigScore = bigScore;
		lose.Score = scoreText;
		Make("BG", components: typeof(rotateBg));
		Make("BG2", components: typeof(rotateBg2));
		Make("Eye", 3, 3).AddComponent<SmoothLookAt>().target = character.transform;
	}
}
