using UnityEngine;
using System;

// Values shared between the game's scenes.
[Serializable]
public class GameManager : MonoBehaviour {
	// Level ids run from 1 to totalLevels.
	public static int totalLevels = 30;
	// The scene the Loading scene loads, set by the level menu.
	public static string levelToLoad;
}
