// Plays the engine's part: builds the scene that the scripts expect, steps one frame for each line
// read from standard input, feeding it the line's key or click, and prints what changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Example
{
	/// <summary>
	/// Length of every frame the host steps; a wait line turns its seconds into frames with it, so
	/// "wait 1" gives 50 frames.
	/// </summary>
	public const float FrameTime = 0.02f;

	/// <summary>
	/// These three clip objects go into both the Dragon's and the RandomDragon's lists, and the
	/// same bite instance is the trigger for the Dragon's effect.
	/// </summary>
	static readonly AnimationClip idle = new AnimationClip { name = "idle", length = 1f };
	static readonly AnimationClip bite = new AnimationClip { name = "bite", length = 0.5f };
	static readonly AnimationClip fly = new AnimationClip { name = "fly", length = 2f };

	// The scene as the engine would load it, before its first frame.
	public static void Build()
	{
		// Emptying the scene first lets Build run again on an existing scene, which the tests do
		// for each test and once more within a test.
		Host.Scene.Clear();
		Screen.width = 1024;
		Screen.height = 768;
		// Camera.main looks the camera up by this tag, so the click-to-ray code depends on it.
		Make("Main Camera", "MainCamera").AddComponent<Camera>();

		GameObject sky = Make("Sky");
		TOD_Sky tod = sky.AddComponent<TOD_Sky>();
		tod.Cycle.TimeOfDay = 12f;
		tod.Cycle.JulianDate = 1f;
		sky.AddComponent<TOD_Time>();
		foreach (string[] light in new[] { new[] { "Lamp", "LightTag" }, new[] { "Sun", "SunTag" } })
		{
			GameObject lamp = Make(light[0], light[1]);
			lamp.AddComponent<Light>();
			lamp.AddComponent<EnLight>();
		}
		Make("Moon", "MoonTag").AddComponent<Renderer>();
		Make("LightCone", "LightConeTag").AddComponent<Renderer>();
		Make("Ambient", "LightAmbientTag").AddComponent<Light>();

		GameObject crocodile = Make("CrocodileAnimations");
		crocodile.AddComponent<Animator>();
		crocodile.AddComponent<AnimationManager>().targetModel = crocodile;
		foreach (string button in new[] { "leftButton", "rightButton" })
		{
			GameObject arrow = Make(button);
			// Only the right arrow starts shown; the tests expect the left one hidden while the
			// animator's integer is 0.
			arrow.AddComponent<GUITexture>().enabled = button == "rightButton";
			arrow.AddComponent<SwitchAnim>();
		}
		GameObject help = Make("helpbutton");
		help.AddComponent<GUITexture>();
		help.AddComponent<Helpbutton>();
		Make("animationList").AddComponent<GUITexture>().enabled = false;

		ShowAllEffect effects = Make("Effects").AddComponent<ShowAllEffect>();
		// Fills Effect slot by slot, one copy-only object for each name, so Effect must hold at
		// least as many slots as EffectName has names.
		for (int i = 0; i < effects.EffectName.Length; i++)
		{
			// Objects made with prefab: true stay out of the scene, so they get no Start or Update
			// and only their Instantiate copies take part.
			GameObject effect = Make(effects.EffectName[i], prefab: true);
			effect.AddComponent<DestroyEffect>();
			effects.Effect[i] = effect.transform;
		}
		effects.Text1 = Make("Label").AddComponent<GUIText>();
		Make("Explosions").AddComponent<InitExp>().expPrefab = Make("Explosion", prefab: true).transform;

		GameObject dragon = Make("Dragon");
		dragon.AddComponent<Animation>();
		dragon.AddComponent<Dra_AnimSequencePlayer>().anims = new[] { idle, bite, fly };
		Dra_EffectOnAnim effectOnBite = dragon.AddComponent<Dra_EffectOnAnim>();
		effectOnBite.onThisAnim = bite;
		effectOnBite.thisEffect = Make("FireBreath", prefab: true);
		effectOnBite.thisEffect.AddComponent<ParticleMove>();
		effectOnBite.here = Make("DragonMouth");
		// Spawned fire breath takes this position; the tests expect (0, 1, 2).
		effectOnBite.here.transform.position = new Vector3(0f, 1f, 2f);
		GameObject randomDragon = Make("RandomDragon");
		randomDragon.AddComponent<Animation>();
		randomDragon.AddComponent<Dra_RandomAnimPlayer>().anims = new[] { idle, bite, fly };
		Make("Rune").AddComponent<Dra_rotateThis>();
		GameObject spinner = Make("Spinner");
		spinner.AddComponent<Animation>().clip = new AnimationClip { name = "spin", length = 1f };
		spinner.AddComponent<AnimationSpin>();
	}

	static GameObject Make(string name, string tag = "Untagged", bool prefab = false)
	{
		// The tag defaults to "Untagged" unless a caller passes one.
		GameObject gameObject = new GameObject(name) { tag = tag };
		if (!prefab)
			Host.Scene.Add(gameObject);
		return gameObject;
	}

	// Runs one input line as the frames it stands for; false for a line that it does not know.
	public static bool Step(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		TOD_Time time = GameObject.Find("Sky").GetComponent<TOD_Time>();
		// The case key joins the verb and the word count, so "key X" becomes "key 2" and a verb
		// with the wrong number of words falls to default; a blank line yields "" and runs one
		// plain frame.
		switch (words.Length > 0 ? words[0] + " " + words.Length : "")
		{
			case "":
				break;
			// Enum.TryParse also accepts numeric text such as "7", so IsDefined keeps only the
			// names C, X and Z.
			case "key 2" when Enum.TryParse(words[1], out KeyCode key) && Enum.IsDefined(key):
				Host.Frame(FrameTime, key);
				return true;
			// InvariantCulture makes '.' the decimal point whatever the machine's locale.
			case "click 3" when float.TryParse(words[1], CultureInfo.InvariantCulture, out float x) && float.TryParse(words[2], CultureInfo.InvariantCulture, out float y):
				Host.Frame(FrameTime, null, new Vector3(x, y, 0f));
				return true;
			case "wait 2" when float.TryParse(words[1], CultureInfo.InvariantCulture, out float seconds):
				// The count is rounded, so "wait 0.01" gives 0.5, which rounds to 0 and runs no
				// frame at all; waits return before the shared frame below.
				for (int frame = 0; frame < Math.Round(seconds / FrameTime); frame++)
					Host.Frame(FrameTime);
				return true;
			case "time 2":
				// Time and rain only change state here and then break to the shared frame, so the
				// scripts see the change in that frame's Update.
				time.SetMyTime(words[1]);
				break;
			case "rain 2" when words[1] == "on" || words[1] == "off":
				time.SetMyRain(words[1] == "on");
				break;
			default:
				// An unknown line runs no frame.
				return false;
		}
		Host.Frame(FrameTime);
		return true;
	}

	// An object's state: name, tag, and what each of its components holds.
	static string State(GameObject gameObject)
	{
		// Components whose ToString is empty drop out, so only the parts that hold printable state
		// appear.
		IEnumerable<string> components = gameObject.GetComponents<Component>().Select(c => c.ToString()).Where(s => s != "");
		return gameObject.name + " [" + gameObject.tag + "] " + string.Join(" | ", components);
	}

	/// <summary>
	/// The last printed state of each object, keyed by object identity, so two objects with one
	/// name are tracked apart.
	/// </summary>
	static readonly Dictionary<GameObject, string> shown = new Dictionary<GameObject, string>();

	// Prints each object that was destroyed, that appeared or whose state changed since the last time.
	static void PrintChanges()
	{
		// ToArray takes a snapshot of the keys because entries are removed from shown inside this
		// loop.
		foreach (GameObject gone in shown.Keys.Except(Host.Scene).ToArray())
		{
			Console.WriteLine("  destroyed " + gone.name);
			shown.Remove(gone);
		}
		foreach (GameObject gameObject in Host.Scene)
		{
			string state = State(gameObject);
			if (!shown.TryGetValue(gameObject, out string before) || before != state)
				Console.WriteLine("  " + state);
			shown[gameObject] = state;
		}
	}

	public static void Main()
	{
		Build();
		// This first frame runs every Start before the opening print, so the first listing shows
		// the scene after setup.
		Host.Frame(FrameTime);
		PrintChanges();
		for (string line; (line = Console.ReadLine()) != null; )
		{
			// Step runs before the line is written, and the changes it caused print right after.
			Console.WriteLine("> " + line + (Step(line) ? "" : "  (unknown, skipped)"));
			PrintChanges();
		}
	}
}
