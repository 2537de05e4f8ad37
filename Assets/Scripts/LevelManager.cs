/*
 * Runs a timed level. A one-second repeating Clock counts time down and calls GameOver when it
 * reaches zero. Win stops the clock, grades the seconds left into one to three stars and saves
 * them to PlayerPrefs. It reads the level number from the loaded scene name through LevelId,
 * stores the next number in the static nextLevel, and marks that level unlocked unless the current
 * one is level GameManager.totalLevels. Win and GameOver both swap the control GUI for the results
 * GUI and set the static gameEnded flag, which Start clears, while on Android the Escape key opens
 * an OnGUI dialog that can load another scene.
 */
using UnityEngine;
using System;

[Serializable]
public class LevelManager : MonoBehaviour {
	/// <summary>
	/// Seconds left. Clock takes one off per tick and Win grades whatever remains, so 30 means 30
	/// ticks before Time Out.
	/// </summary>
	public int time = 30;
	/// <summary>
	/// Minimum seconds left for three stars. It is tested before timeFor2Stars, so the two-star
	/// band exists only when this value is the larger of the two.
	/// </summary>
	public int timeFor3Stars;
	/// <summary>
	/// Minimum seconds left for two stars; anything below gives one star. For example, with 20 and
	/// 10 set, 15 seconds left earns two.
	/// </summary>
	public int timeFor2Stars;
	public bool requireTrailerToWin;
	public GameObject GUIGameControls;
	public GameObject GUIResults;
	public GameObject GUIButtonNextLevel;
	public CamionManejo camionManejo;
	public GUIText TimerLabel;
	public GUIText GUITask;
	public GUITexture starsResult;
	public GUIText resultLabel;
	/// <summary>
	/// Static, so every LevelManager shares it and it keeps its value across scene loads. Start
	/// resets it to false, and Win or GameOver set it to true.
	/// </summary>
	[NonSerialized]
	public static bool gameEnded;
	/// <summary>
	/// Set by Win to the current level number plus one, so winning level 5 leaves 6 here.
	/// </summary>
	[NonSerialized]
	public static int nextLevel;

	// Use this for initialization
	public virtual void  Start (){
		// The first tick comes one second after Start, then one every second until StopClock
		// cancels it.
		InvokeRepeating("Clock", 1, 1);
		gameEnded = false;
	}
	
	public virtual void  Win (){	
		// Stopping first freezes time, so the grade below uses the seconds left at the moment of
		// winning.
		StopClock();
		GUIGameControls.SetActive(false); 
		GUIResults.SetActive(true);
		// Throws if the scene name has no '_' or its second part is not a whole number; a scene
		// named Level_5 gives 5.
		var currentLevel = int.Parse(LevelId(Application.loadedLevelName));
		nextLevel = currentLevel + 1;
		gameEnded = true;
		// A replay that earns fewer stars keeps the best result saved for this level.
		var savedStars = PlayerPrefs.GetString("level" + currentLevel + "star");
		if (time >= timeFor3Stars){
			     // Keys are offset by one from level, so level 4 (scene 5) writes level5star, the
			     // same key savedStars was read from. Level numbers outside 1 to 30 match no
			     // branch and save nothing.
			     int level = currentLevel-1;
		         // Three stars is the best result, so it replaces any earlier score for this level.
		         if (level == 0 ) {PlayerPrefs.SetString("level1star", "3");}
		         else if (level == 1 ){PlayerPrefs.SetString("level2star", "3");}
		         else if (level == 2 ){PlayerPrefs.SetString("level3star", "3");}
		         else if (level == 3 ){PlayerPrefs.SetString("level4star", "3");}
		         else if (level == 4 ){PlayerPrefs.SetString("level5star", "3");}
		         else if (level == 5 ){PlayerPrefs.SetString("level6star", "3");}
		         else if (level == 6 ){PlayerPrefs.SetString("level7star", "3");}
		         else if (level == 7 ){PlayerPrefs.SetString("level8star", "3");}
		         else if (level == 8 ){PlayerPrefs.SetString("level9star", "3");}
		         else if (level == 9 ){PlayerPrefs.SetString("level10star", "3");}
                 else if (level == 10){PlayerPrefs.SetString("level11star", "3");}
                 else if (level == 11){PlayerPrefs.SetString("level12star", "3");}
                 else if (level == 12){PlayerPrefs.SetString("level13star", "3");}
                 else if (level == 13){PlayerPrefs.SetString("level14star", "3");}
                 else if (level == 14){PlayerPrefs.SetString("level15star", "3");}
                 else if (level == 15){PlayerPrefs.SetString("level16star", "3");}
                 else if (level == 16){PlayerPrefs.SetString("level17star", "3");}
                 else if (level == 17){PlayerPrefs.SetString("level18star", "3");}
                 else if (level == 18){PlayerPrefs.SetString("level19star", "3");}
                 else if (level == 19){PlayerPrefs.SetString("level20star", "3");}
                 else if (level == 20){PlayerPrefs.SetString("level21star", "3");}
                 else if (level == 21){PlayerPrefs.SetString("level22star", "3");}
                 else if (level == 22){PlayerPrefs.SetString("level23star", "3");}
                 else if (level == 23){PlayerPrefs.SetString("level24star", "3");}
                 else if (level == 24){PlayerPrefs.SetString("level25star", "3");}
                 else if (level == 25){PlayerPrefs.SetString("level26star", "3");}
                 else if (level == 26){PlayerPrefs.SetString("level27star", "3");}
                 else if (level == 27){PlayerPrefs.SetString("level28star", "3");}
                 else if (level == 28){PlayerPrefs.SetString("level29star", "3");}
                 else if (level == 29){PlayerPrefs.SetString("level30star", "3");}
			// If no Stars_3 texture exists under a Resources folder, the cast gives null.
			starsResult.texture = Resources.Load("Stars_3") as Texture;
			resultLabel.text = "Excellent!";
		} else if (time >= timeFor2Stars){
			     // Level -1 matches no branch, so a better saved score stays.
			     int level = savedStars == "3" ? -1 : currentLevel-1;
		         // Runs only when the saved value is not 3, so a saved 2 or 1 is rewritten as 2.
		         if (level == 0 ){PlayerPrefs.SetString("level1star", "2");}
		         else if (level == 1 ){PlayerPrefs.SetString("level2star", "2");}
		         else if (level == 2 ){PlayerPrefs.SetString("level3star", "2");}
		         else if (level == 3 ){PlayerPrefs.SetString("level4star", "2");}
		         else if (level == 4 ){PlayerPrefs.SetString("level5star", "2");}
		         else if (level == 5 ){PlayerPrefs.SetString("level6star", "2");}
		         else if (level == 6 ){PlayerPrefs.SetString("level7star", "2");}
		         else if (level == 7 ){PlayerPrefs.SetString("level8star", "2");}
		         else if (level == 8 ){PlayerPrefs.SetString("level9star", "2");}
		         else if (level == 9 ){PlayerPrefs.SetString("level10star", "2");}
                 else if (level == 10){PlayerPrefs.SetString("level11star", "2");}
                 else if (level == 11){PlayerPrefs.SetString("level12star", "2");}
                 else if (level == 12){PlayerPrefs.SetString("level13star", "2");}
                 else if (level == 13){PlayerPrefs.SetString("level14star", "2");}
                 else if (level == 14){PlayerPrefs.SetString("level15star", "2");}
                 else if (level == 15){PlayerPrefs.SetString("level16star", "2");}
                 else if (level == 16){PlayerPrefs.SetString("level17star", "2");}
                 else if (level == 17){PlayerPrefs.SetString("level18star", "2");}
                 else if (level == 18){PlayerPrefs.SetString("level19star", "2");}
                 else if (level == 19){PlayerPrefs.SetString("level20star", "2");}
                 else if (level == 20){PlayerPrefs.SetString("level21star", "2");}
                 else if (level == 21){PlayerPrefs.SetString("level22star", "2");}
                 else if (level == 22){PlayerPrefs.SetString("level23star", "2");}
                 else if (level == 23){PlayerPrefs.SetString("level24star", "2");}
                 else if (level == 24){PlayerPrefs.SetString("level25star", "2");}
                 else if (level == 25){PlayerPrefs.SetString("level26star", "2");}
                 else if (level == 26){PlayerPrefs.SetString("level27star", "2");}
                 else if (level == 27){PlayerPrefs.SetString("level28star", "2");}
                 else if (level == 28){PlayerPrefs.SetString("level29star", "2");}
                 else if (level == 29){PlayerPrefs.SetString("level30star", "2");}
			starsResult.texture = Resources.Load("Stars_2") as Texture;
			resultLabel.text = "Good job!";
		}else {
			     // Writes 1 only when the saved value is neither 3 nor 2.
			     int level = savedStars == "3" || savedStars == "2" ? -1 : currentLevel-1;
		         if (level == 0 ){PlayerPrefs.SetString("level1star", "1");}
		         else if (level == 1 ){PlayerPrefs.SetString("level2star", "1");}
		         else if (level == 2 ){PlayerPrefs.SetString("level3star", "1");}
		         else if (level == 3 ){PlayerPrefs.SetString("level4star", "1");}
		         else if (level == 4 ){PlayerPrefs.SetString("level5star", "1");}
		         else if (level == 5 ){PlayerPrefs.SetString("level6star", "1");}
		         else if (level == 6 ){PlayerPrefs.SetString("level7star", "1");}
		         else if (level == 7 ){PlayerPrefs.SetString("level8star", "1");}
		         else if (level == 8 ){PlayerPrefs.SetString("level9star", "1");}
		         else if (level == 9){PlayerPrefs.SetString("level10star", "1");}
                 else if (level == 10){PlayerPrefs.SetString("level11star", "1");}
                 else if (level == 11){PlayerPrefs.SetString("level12star", "1");}
                 else if (level == 12){PlayerPrefs.SetString("level13star", "1");}
                 else if (level == 13){PlayerPrefs.SetString("level14star", "1");}
                 else if (level == 14){PlayerPrefs.SetString("level15star", "1");}
                 else if (level == 15){PlayerPrefs.SetString("level16star", "1");}
                 else if (level == 16){PlayerPrefs.SetString("level17star", "1");}
                 else if (level == 17){PlayerPrefs.SetString("level18star", "1");}
                 else if (level == 18){PlayerPrefs.SetString("level19star", "1");}
                 else if (level == 19){PlayerPrefs.SetString("level20star", "1");}
                 else if (level == 20){PlayerPrefs.SetString("level21star", "1");}
                 else if (level == 21){PlayerPrefs.SetString("level22star", "1");}
                 else if (level == 22){PlayerPrefs.SetString("level23star", "1");}
                 else if (level == 23){PlayerPrefs.SetString("level24star", "1");}
                 else if (level == 24){PlayerPrefs.SetString("level25star", "1");}
                 else if (level == 25){PlayerPrefs.SetString("level26star", "1");}
                 else if (level == 26){PlayerPrefs.SetString("level27star", "1");}
                 else if (level == 27){PlayerPrefs.SetString("level28star", "1");}
                 else if (level == 28){PlayerPrefs.SetString("level29star", "1");}
                 else if (level == 29){PlayerPrefs.SetString("level30star", "1");}
			starsResult.texture = Resources.Load("Stars_1") as Texture;
			resultLabel.text = "Could be better...";
		}
		
		// nextLevel-1 is the level just finished, so finishing level totalLevels hides the
		// next-level button and unlocks nothing further.
		if (nextLevel-1 == GameManager.totalLevels) {
			resultLabel.text = "You've unlocked all levels!";
			GUIButtonNextLevel.SetActive(false);
			Debug.Log(0);
		}else{
			// Each branch unlocks the level after counter, so counter 5 writes level6 as unlocked.
			// Counter values above 29 match nothing.
			var counter = nextLevel-1;
			if (counter == 0) {
				PlayerPrefs.SetString("level1", "unlocked");
				Debug.Log(counter);
			}
			if (counter == 1) {
				PlayerPrefs.SetString("level2", "unlocked");
				Debug.Log(counter);
			}
			if (counter == 2) {
				PlayerPrefs.SetString("level3", "unlocked");
				Debug.Log(counter);
			}
			if (counter == 3) {
				PlayerPrefs.SetString("level4", "unlocked");
				Debug.Log(counter);
			}
			if (counter == 4) {
				PlayerPrefs.SetString("level5", "unlocked");
				Debug.Log(counter);
			}
			if (counter == 5) {
				PlayerPrefs.SetString("level6", "unlocked");
				Debug.Log(counter);
			}
			if (counter == 6) {
				PlayerPrefs.SetString("level7", "unlocked");
				Debug.Log(counter);
			}
			if (counter == 7) {
				PlayerPrefs.SetString("level8", "unlocked");
				Debug.Log(counter);
			}
			if (counter == 8) {
				PlayerPrefs.SetString("level9", "unlocked");
				Debug.Log(counter);
			}
			if (counter == 9) {
				PlayerPrefs.SetString("level10", "unlocked");
				Debug.Log(counter);
			}
			if (counter == 10) {
				PlayerPrefs.SetString("level11", "unlocked");
				Debug.Log(counter);
			}
			if (counter == 11) {
				PlayerPrefs.SetString("level12", "unlocked");
				Debug.Log(counter);
			}
			if (counter == 12) {
				PlayerPrefs.SetString("level13", "unlocked");
				Debug.Log(counter);
			}
			if (counter == 13) {
				PlayerPrefs.SetString("level14", "unlocked");
				Debug.Log(counter);
			}
			if (counter == 14) {
				PlayerPrefs.SetString("level15", "unlocked");
				Debug.Log(counter);
			}
			if (counter == 15) {
				PlayerPrefs.SetString("level16", "unlocked");
				Debug.Log(counter);
			}
			if (counter == 16) {
				PlayerPrefs.SetString("level17", "unlocked");
				Debug.Log(counter);
			}
			if (counter == 17) {
				PlayerPrefs.SetString("level18", "unlocked");
				Debug.Log(counter);
			}
			if (counter == 18) {
				PlayerPrefs.SetString("level19", "unlocked");
				Debug.Log(counter);
			}
			if (counter == 19) {
				PlayerPrefs.SetString("level20", "unlocked");
				Debug.Log(counter);
			}
			if (counter == 20) {
				PlayerPrefs.SetString("level21", "unlocked");
				Debug.Log(counter);
			}
			if (counter == 21) {
				PlayerPrefs.SetString("level22", "unlocked");
				Debug.Log(counter);
			}
			if (counter == 22) {
				PlayerPrefs.SetString("level23", "unlocked");
				Debug.Log(counter);
			}
			if (counter == 23) {
				PlayerPrefs.SetString("level24", "unlocked");
				Debug.Log(counter);
			}
			if (counter == 24) {
				PlayerPrefs.SetString("level25", "unlocked");
				Debug.Log(counter);
			}
			if (counter == 25) {
				PlayerPrefs.SetString("level26", "unlocked");
				Debug.Log(counter);
			}
			if (counter == 26) {
				PlayerPrefs.SetString("level27", "unlocked");
				Debug.Log(counter);
			}
			if (counter == 27) {
				PlayerPrefs.SetString("level28", "unlocked");
				Debug.Log(counter);
			}
			if (counter == 28) {
				PlayerPrefs.SetString("level29", "unlocked");
				Debug.Log(counter);
			}
			if (counter == 29) {
				PlayerPrefs.SetString("level30", "unlocked");
				Debug.Log(counter);
			}
		}
	}

   /// <summary>
   /// Shows the confirmation dialog in OnGUI; Update sets it and only the NO button clears it.
   /// </summary>
   public bool karar = false;

   public virtual void  OnGUI (){
 
 int howBigMyFont = 20;
 // Scales a size-20 font against an 800-pixel-wide reference, so 1600 pixels wide gives 40. The
 // int cast truncates, so 799 pixels gives 19.
 int myFontSize = (int)(howBigMyFont * ((float)Screen.width / 800));
 GUI.skin.button.fontSize = myFontSize;
 GUI.skin.box.fontSize = myFontSize;
   if (karar) 
		{
GUI.color = Color.white;
			// All four boxes share this rect; at 800 pixels wide x is 400-115.9=284.1 and the
			// width is 285.7. They are drawn on top of each other and only the last one has text.
			GUI.Box(new Rect(Screen.width/2-Screen.width/6.9f,Screen.height/2-Screen.height/4.4f,Screen.width/2.8f,Screen.height/2.3f),string.Empty);
			GUI.Box(new Rect(Screen.width/2-Screen.width/6.9f,Screen.height/2-Screen.height/4.4f,Screen.width/2.8f,Screen.height/2.3f),string.Empty);
			GUI.Box(new Rect(Screen.width/2-Screen.width/6.9f,Screen.height/2-Screen.height/4.4f,Screen.width/2.8f,Screen.height/2.3f),string.Empty); 
			GUI.Box(new Rect(Screen.width/2-Screen.width/6.9f,Screen.height/2-Screen.height/4.4f,Screen.width/2.8f,Screen.height/2.3f),"\nARE YOU SURE YOU WANT TO\n MAIN GAME ?");
	GUI.color = Color.white; 
			// Sits inside the box: at 800 pixels wide it starts at 311.1 and spans 225.4, and NO
			// uses the same x and size lower down.
			if(GUI.Button(new Rect(Screen.width/2 - Screen.width/9, Screen.height/2 - Screen.height/12, Screen.width/3.55f, Screen.height/7.9f), "YES"))
			  {
				// Any exception from setting the preference is swallowed, so the scene load below
				// still runs.
				try
				{
				PlayerPrefs.SetInt("carpmacar", 1);
				}
				catch (Exception)
				{
				}
				// Loads by scene name, so anasayfa must be a scene included in the build.
				Application.LoadLevel("anasayfa");
			}
		
			if(GUI.Button(new Rect(Screen.width/2- Screen.width/9, Screen.height/2 + Screen.height/17,Screen.width/3.55f, Screen.height/7.9f), "NO"))
				{
				karar=false;
			}
		}
 }

    public virtual void  Update (){
        if (Application.platform == RuntimePlatform.Android){
            // GetKey is true on every frame the key is held, so holding it just keeps setting
            // karar. Android reports its back button as Escape.
            if (Input.GetKey(KeyCode.Escape)){
	            karar =true;
            }
        }
    }

	// Called whenever there is a game over condition, such as running out of time
	public virtual void  GameOver ( string reason  ){
		// Unlike Win, no stars are saved and no level is unlocked; the given reason replaces the
		// result text.
		resultLabel.text = reason;
		GUIGameControls.SetActive(false); 
		GUIResults.SetActive(true);
		GUIButtonNextLevel.SetActive(false);
		gameEnded = true;
	}
	
	//------ Time controlling functions ------//
	public virtual void  Clock (){
		time -= 1;
		TimerLabel.text = time.ToString();
		// <= also catches values below zero; time 1 becomes 0 on this tick and ends the level.
		if(time<= 0){
			StopClock();
			GameOver("Time Out!");
		}
	}
	/// <summary>
	/// Resumes from the current time without resetting it, with the same one-second delay and
	/// interval as Start.
	/// </summary>
	public virtual void  StartClock (){
		InvokeRepeating("Clock", 1, 1);
	}
	public virtual void  StopClock (){
		CancelInvoke("Clock");
	}
	
	// Utility function to get the level id from level name
	public virtual string  LevelId ( string name  ){
		// Only the text between the first and second '_' is returned, so Level_12_b gives 12.
		var levelToken = name.Split('_');

		return levelToken[1];
	}
	
}
