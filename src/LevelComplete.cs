/*
 * Builds the result screen once in Start. It lays out margins from the screen size and shows the
 * completed or failed text from gamecontroller.isLevelPassed. It also shows a full ad and reads
 * the current mode's unlocked level from PlayerPrefs to decide whether the Next texture stays
 * visible.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour {
	public GUIText text;
	gamecontroller _gamecontroller;
	int bigBoxHeight;
	int bigBoxWidth;
	int leftMargin;
	int topMargin;
	int mode=1;
	int unLockedLevel=1;
	void Start () 
	{
		bigBoxWidth=Screen.width-(Screen.width/20)*2;
		bigBoxHeight=Screen.height-(Screen.height/20)*2;
		leftMargin=(Screen.width)/20;
		topMargin=(Screen.height)/20;	
		toolbarTopx=leftMargin;
		// On an 800x480 screen, topMargin is 24, bigBoxHeight is 432 and toolbarHeight is 54, so
		// the toolbar top is 432-54+24=402.
		toolbarTopy=bigBoxHeight-(bigBoxHeight/8)+topMargin;
		toolbarWidth=bigBoxWidth;
		toolbarHeight=bigBoxHeight/8;
		// This must come after toolbarHeight is set. In the example it shrinks the box to
		// 432-(54+12)=366.
		bigBoxHeight=bigBoxHeight-(toolbarHeight+topMargin/2);
		buttonWidth=bigBoxWidth/5;
		_gamecontroller=FindObjectOfType(typeof(gamecontroller)) as gamecontroller;
		if(_gamecontroller.isLevelPassed)
		{
			text.guiText.material.color=Color.yellow;
			text.text="Level Completed";
		}
		else
		{
			text.guiText.material.color=Color.red;
			text.text="Level Failed";
		}
		// Any mode other than 1 or 2 reads the mode-three key. A key that was never saved gives 0.
		mode=_gamecontroller.currentMode;
		_gamecontroller.ShowFullAds();
		if(mode==1)
		{
			unLockedLevel=PlayerPrefs.GetInt(gamecontroller.kUnLockedForModeOneLastLevel);
		}
		else if(mode==2)
		{
			unLockedLevel=PlayerPrefs.GetInt(gamecontroller.kUnLockedForModeTwoLastLevel);	
		}
		else
		{
			unLockedLevel=PlayerPrefs.GetInt(gamecontroller.kUnLockedForModeThreeLastLevel);	
		}
		// This turns the global level into a per-mode index: in mode 2, level 30 gives 30-8-20=2.
		// Next is hidden only on failure when no level beyond that index is unlocked.
		if((unLockedLevel<=_gamecontroller.currentLevel-8-(mode-1)*20)&&!_gamecontroller.isLevelPassed)
		{
			nextTexture.enabled=false;	
		}	
	}
	public GUITexture nextTexture;
	int toolbarTopx;
	int toolbarTopy;
	int toolbarWidth;
	int toolbarHeight;
	int buttonWidth;

	
	// Update is called once per frame
	void Update () 
	{

	}

	void setResult(bool isCompleted)
	{
		if(isCompleted)
		{
			text.guiText.material.color=Color.blue;
			text.text="Completed";
		}
		else
		{
			text.guiText.material.color=Color.red;
			text.text="Failed";
		}
	}
}
