/*
 * Draws the Back, Restart and Main Menu buttons along the bottom of the screen with the given
 * skin, sizing them from Screen dimensions read when the fields are initialized.
 */
using UnityEngine;

public class BottomToolBar : MonoBehaviour {
gamecontroller gc;
	// Use this for initialization
	void Start () {
		gc=gamecontroller.getInstance();
	}
	public GUISkin backSkin;
	int space=Screen.height/20;
	int WidthAreaOfBack=Screen.width/4;
	int buttonWidthArea=(Screen.width/5)*3;
	int buttonHeightArea=Screen.height/10;
	
	int horizontalMargin=Screen.width/5;
	
	// Update is called once per frame
	void Update () {
		
	}
	void  OnGUI() {
		GUI.skin=backSkin;
		// On an 800-pixel-high screen, buttonHeightArea is 80 and space/3 is 13, so y is 733 and
		// 13 of the 80 pixels lie past the bottom edge.
		if(GUI.Button(new Rect(Screen.width-WidthAreaOfBack,Screen.height-(buttonHeightArea-space/3),WidthAreaOfBack,buttonHeightArea),"Back")){
			Application.LoadLevel("scene6");
			// The red cube count is reset to 1 for the next play, after the call that starts the
			// scene load.
			gc.numberOfRedCube=1;
		}
		if(GUI.Button(new Rect(Screen.width/2,Screen.height-(buttonHeightArea-space/3),WidthAreaOfBack,buttonHeightArea),"Restart")){
			Debug.Log("level number  "+gc.levelNumber);
			// Restart goes through LevelCompleted with false rather than reloading the scene here.
			gc.LevelCompleted(false);
		}
		if(GUI.Button(new Rect(WidthAreaOfBack/2,Screen.height-(buttonHeightArea-space/3),(WidthAreaOfBack*3/2),buttonHeightArea),"Main Menu")){
			Application.LoadLevel("scene1");
		}
	}
}
