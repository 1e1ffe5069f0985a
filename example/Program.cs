// Plays Unity's part for the game's scripts: registers the scenes, loads the menu and runs the frame loop from
// commands typed one a line (see the README).
using System.Globalization;
using UnityEngine;

Scenes.Register();
Application.LoadLevel(1);
Engine.Frame();
string line;
while (!Application.quit && (line = Console.ReadLine()) != null)
	Commands.Execute(line);

public static class Commands
{
	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	static GameObject Find(string name)
	{
		var obj = GameObject.Find(name);
		if (obj == null)
			Console.WriteLine("no active object " + name);
		return obj;
	}

	public static void Execute(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.FirstOrDefault())
		{
			case null:
				break;
			case "click":
				// A frame passes first, so that a button shown by the last click has started, as it has when it can be seen.
				Engine.Frame();
				Find(words[1])?.SendMessage("OnClick");
				break;
			case "wait":
				Engine.Run(Number(words[1]));
				break;
			case "press":
				Input.mousePosition = new Vector3(Number(words[2]), Number(words[3]), 0);
				Input.SetMouseButton((int)Number(words[1]), true);
				break;
			case "move":
				Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0);
				break;
			case "release":
				Input.SetMouseButton((int)Number(words[1]), false);
				break;
			case "hit":
				Find("Player")?.GetComponent<PlayerHealth>().DecreasePlayerHealth(Number(words[1]));
				break;
			case "kill":
				// What an enemy's own script would do when the player's shot kills it.
				var enemy = GameObject.FindGameObjectsWithTag("Enemy").FirstOrDefault();
				if (enemy == null)
				{
					Console.WriteLine("no enemy left");
					break;
				}
				GameObject.Destroy(enemy);
				GameObject.Find("LevelHandler").GetComponent<ScoreScript>().totakKill++;
				break;
			case "show":
				Console.WriteLine("scene " + Application.loadedLevel + ", volume " + AudioListener.volume);
				foreach (var obj in Engine.Live())
				{
					var label = obj.GetComponent<UILabel>();
					var sprite = obj.GetComponent<UISprite>();
					Console.WriteLine("  " + obj.name + (label != null ? " \"" + label.text + "\"" : "") + (sprite != null ? " fill " + sprite.fillAmount : ""));
				}
				break;
			default:
				Console.WriteLine("unknown command " + words[0]);
				break;
		}
	}
}
