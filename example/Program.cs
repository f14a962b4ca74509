/*
 * Runs the game from the console in place of a device. Main loads the prefs file, Start registers
 * the scene builders and brings up the first scene, and then each line of standard input goes to
 * Run. The prefs are saved once input ends. Run turns a line into input that is queued on Engine
 * for the object it names, then runs one or more Engine.Step frames, or it prints what the scene
 * holds. Frames run only inside commands, so the scene stands still between lines.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// A console player: it does the host's part that Unity would, loading the scenes of Scenes.cs and
/// running frames, and takes a player's input as typed commands, one a line.
/// </summary>
public static class Player
{
	public const string PrefsFile = "PlayerPrefs.txt";

	public static void Main()
	{
		PlayerPrefs.Load(PrefsFile);
		Start();
		string line;
		// ReadLine gives null at the end of input, which ends the loop. Run skips blank lines.
		while ((line = Console.ReadLine()) != null)
			Run(line);
		PlayerPrefs.Save(PrefsFile);
	}

	/// <summary>Loads the first scene; after its first frame, the intro's event sends "Load", which opens Splash.</summary>
	public static void Start()
	{
		Scenes.Register();
		Engine.Load("Load");
		// This first frame runs Start for each behaviour of the scene before the message below
		// reaches them.
		Engine.Step();
		Find("Load").SendMessage("Load", SendMessageOptions.DontRequireReceiver);
		// If the message set a pending level, Step loads it at the end of this frame.
		Engine.Step();
	}

	/// <summary>An object of the loaded scene, hidden ones too; the newest of that name.</summary>
	public static GameObject Find(string name) => Engine.Objects.LastOrDefault(o => o.name == name);

	public static void Run(string line)
	{
		// The split happens at the first space only, so the argument keeps any inner spaces: "show
		// Main Camera" gives the command "show" and the argument "Main Camera".
		var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		string command = words[0], argument = words.Length > 1 ? words[1].Trim() : null;
		var target = argument == null ? null : Find(argument);
		// These commands act on or at a named object, so a name that matches nothing stops here. A
		// bare show lists the scene instead.
		bool needsObject = command is "tap" or "click" or "hit" || (command == "show" && argument != null);
		if (needsObject && target == null)
		{
			Console.WriteLine("No object named " + (argument ?? "(none)"));
			return;
		}
		// Touches and clicks use the object's x and y as the screen point. With no target the
		// point is (0, 0).
		var point = target == null ? default : new Vector2(target.transform.position.x, target.transform.position.y);
		switch (command)
		{
			// Began and Ended go in separate frames, because each frame sees only the touches
			// queued before it and then clears them.
			case "tap":
				Engine.Touch(point, TouchPhase.Began);
				Engine.Step();
				Engine.Touch(point, TouchPhase.Ended);
				Engine.Step();
				break;
			case "click":
				Engine.Click(point);
				Engine.Step();
				break;
			// An argument that is missing or isn't a KeyCode skips this case and ends as an
			// unknown command. An unparsable wait does the same.
			case "key" when Enum.TryParse<KeyCode>(argument, out var key):
				Engine.Press(key);
				Engine.Step();
				break;
			case "hit":
				// This is the newest active clone of the Triangle prefab. In the next frame the
				// collision is dropped unless both objects are active and have an enabled
				// Collider.
				var triangle = Engine.Objects.LastOrDefault(o => o.name == "Triangle(Clone)" && o.activeInHierarchy);
				if (triangle == null)
				{
					Console.WriteLine("No Triangle(Clone) to hit " + argument);
					return;
				}
				Engine.Collide(triangle, target);
				Engine.Step();
				break;
			// Runs whole frames of 0.02 seconds, rounded, so 1.5 gives 75 frames.
			case "wait" when float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds):
				Engine.Wait(seconds);
				break;
			case "signin":
				Engine.SignIn();
				break;
			case "show" when target == null:
				Console.WriteLine("Scene " + Application.loadedLevelName);
				foreach (var o in Engine.Objects.Where(o => o.activeInHierarchy))
					Console.WriteLine("  " + o.name + (o.GetComponent<Renderer>()?.enabled == false ? " (not drawn)" : Text(o) is string text ? ": " + text : ""));
				break;
			case "show":
				Show(target);
				break;
			default:
				Console.WriteLine("Unknown command: " + line.Trim());
				break;
		}
	}

	/// <summary>
	/// TextMesh text comes first. GUIText is used only when there is no TextMesh or its text is
	/// null.
	/// </summary>
	static string Text(GameObject o) => o.GetComponent<TextMesh>()?.text ?? o.GetComponent<GUIText>()?.text;

	static void Show(GameObject o)
	{
		var t = o.transform;
		Console.WriteLine(o.name + (o.activeInHierarchy ? " (active)" : " (hidden)") + " at " + t.position + ", rotation " + t.eulerAngles);
		// The first of these components that is present gives the colour. An object with none of
		// them prints no colour line.
		var colour = o.GetComponent<Renderer>()?.material.color ?? o.GetComponent<Light>()?.color ?? o.GetComponent<Camera>()?.backgroundColor;
		if (colour != null) Console.WriteLine("  colour " + colour);
		if (Text(o) is string text) Console.WriteLine("  text \"" + text + "\"");
		if (o.GetComponent<Renderer>()?.enabled == false) Console.WriteLine("  not drawn");
		if (o.GetComponent<Animation>() is Animation animation) Console.WriteLine("  animation " + (animation.lastClip ?? "(none played)"));
		if (o.GetComponent<AudioSource>() is AudioSource audio)
			Console.WriteLine("  audio " + (audio.isPlaying ? "playing" : "stopped") + ", pitch " + audio.pitch + ", timeSamples " + audio.timeSamples);
		if (o.GetComponent<Rigidbody>() is Rigidbody body) Console.WriteLine("  rigidbody force " + body.force + ", constraints " + body.constraints);
	}
}
