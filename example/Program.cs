// The engine's part, as one short program: it builds the scene as the editor would have, starts
// giroscope, then plays it from commands typed one a line, until input ends:
//   wait S     runs S seconds of frames at 30 frames a second
//   tap NAME   taps the middle of the button that the last frame drew with the texture NAME
// After each command it prints what the last frame drew, in draw order.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public const float frame = 1f / 30;

	/// <summary>
	/// Builds the scene: one GameObject with giroscope, a blank texture named after each texture
	/// field, named empty GameObjects for the prefabs and the 22 creatures, and the ping clip. Then
	/// the engine starts the script.
	/// </summary>
	public static giroscope LoadScene()
	{
		giroscope scene = new GameObject("scene").AddComponent<giroscope>();
		foreach (FieldInfo field in typeof(giroscope).GetFields().Where(field => field.FieldType == typeof(Texture2D)))
			field.SetValue(scene, new Texture2D { name = field.Name });
		scene.radar_effect = new GameObject("radar_effect");
		scene.pball = new GameObject("pball");
		scene.cats = Enumerable.Range(1, 22).Select(number => new GameObject("cat" + number.ToString("00"))).ToArray();
		scene.ping = new AudioClip { name = "ping" };
		Engine.Start(scene);
		return scene;
	}

	public static void Wait(giroscope scene, float seconds)
	{
		for (int frames = (int)Math.Round(seconds / frame); frames > 0; frames--)
			Engine.Frame(scene, frame);
	}

	/// <summary>Taps the button that the last frame drew with the texture name and runs one frame; false where there is none.</summary>
	public static bool Tap(giroscope scene, string name)
	{
		int button = GUI.drawn.FindIndex(drawn => drawn.what == "Button" && drawn.content == name);
		if (button < 0) return false;
		Rect position = GUI.drawn[button].position;
		Engine.Frame(scene, frame, new Vector3(position.x + position.width / 2, position.y + position.height / 2, 0));
		return true;
	}

	public static void Main()
	{
		giroscope scene = LoadScene();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
				Wait(scene, seconds);
			else if (words.Length == 2 && words[0] == "tap")
			{
				if (!Tap(scene, words[1]))
				{
					Console.WriteLine("The last frame drew no button " + words[1] + ".");
					continue;
				}
			}
			else
			{
				Console.WriteLine("Commands: wait SECONDS, tap NAME.");
				continue;
			}
			Console.WriteLine("-- the last frame drew:");
			foreach ((string what, Rect position, string content) in GUI.drawn)
				Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0,-11} at {1:0},{2:0} size {3:0}x{4:0}: {5}", what, position.x, position.y, position.width, position.height, what == "Label" ? "\"" + content + "\"" : content));
		}
	}
}
