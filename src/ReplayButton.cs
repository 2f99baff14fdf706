/*
 * A click asks the gamecontroller found at Start to reload the current level.
 */
using UnityEngine;

public class ReplayButton : MonoBehaviour 
{

gamecontroller _gamecontroller;

	// Use this for initialization
	void Start () 
	{
	 	 _gamecontroller=FindObjectOfType(typeof(gamecontroller)) as gamecontroller;	
	}
	void  OnMouseDown()
	{
		_gamecontroller.ReloadLevel();
	}
}
