/*
 * A click asks the gamecontroller found at Start to load the next level.
 */
using UnityEngine;

public class NextButton : MonoBehaviour 
{

	gamecontroller _gamecontroller;
// Use this for initialization
	void Start () 
	{
	 	_gamecontroller=FindObjectOfType(typeof(gamecontroller)) as gamecontroller;	
	}
	
	void  OnMouseDown()
	{
		_gamecontroller.loadLevelNext();	
	}

	void OnGUI () {
	}
}
