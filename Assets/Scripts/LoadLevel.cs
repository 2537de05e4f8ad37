using UnityEngine;
using System;

// Loads the level chosen in GameManager as soon as the scene starts.
[Serializable]
public class LoadLevel : MonoBehaviour {
	public string levelToLoad;

	/// <summary>
	/// Reads the static GameManager field; the levelToLoad field here is never used.
	/// </summary>
	public virtual void  Start (){
		Application.LoadLevel(GameManager.levelToLoad);
	}

	public virtual void  Update (){
	}
}
