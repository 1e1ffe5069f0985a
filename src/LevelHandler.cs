using UnityEngine;

/// <summary>
/// Holds the level scene's objects for ScoreScript and PlayerHealth, which find it by the name "LevelHandler".
/// </summary>
public class LevelHandler : MonoBehaviour
{

	public GameObject playerHitImage;
	public GameObject HudPanel;
	public GameObject Player;
	public GameObject fpsMain;
	public GameObject PauseGamePanel;
	public GameObject MissionCompletePanel;
	public GameObject FailedPanel;
	public GameObject gunView;
	public GameObject m24_gun;
	public GameObject SpBlack;
}
