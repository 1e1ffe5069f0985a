// Stand-in for the Standard Assets' first-person input script: there is no player movement here, only the script
// that ScoreScript turns off.
using UnityEngine;

public class FPSInputController : MonoBehaviour { }
