using UnityEngine;

// The game's state is static (PlayerPrefs, the loaded scene, the shared arrow page): one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts a run of the game at the menu, as example/ does, with fresh PlayerPrefs.</summary>
public abstract class GameTest
{
	protected GameTest()
	{
		PlayerPrefs.path = Path.GetTempFileName();
		MenuButtonClicks.rightArrowNo = 0;
		Application.quit = false;
		Engine.log.Clear();
		Scenes.Register();
		Application.LoadLevel(1);
	}

	protected static void Do(params string[] commands)
	{
		foreach (var command in commands)
			Commands.Execute(command);
	}

	protected static bool Active(string name) { return GameObject.Find(name) != null; }

	protected static int Said(string line) { return Engine.log.Count(l => l == line); }
}
