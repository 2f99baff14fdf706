/*
 * Turns a clicked menu cube into a one-shot scene switch. The first click spawns the star effect,
 * hides the cube and its label, plays the destroy sound, waits one second, then loads a scene
 * picked by the GameObject's name. The Easy, Medium and Expert cubes also set gamecontroller's
 * currentMode to 1, 2 or 3 before loading scene7. A name that matches no branch leaves the cube
 * hidden and loads nothing.
 */
using UnityEngine;
using System.Collections;

public class BlueCubeContinue: MonoBehaviour 
{
	public GameObject Bluestars;
	/// <summary>
	/// Set on the first click and never cleared, so later clicks cannot start a second coroutine
	/// while the delay runs.
	/// </summary>
	private bool buttonClicked=false;
	public GameObject BackText;
	gamecontroller _gameController;
	// Use this for initialization
	void Start () 
	{
		_gameController=gamecontroller.getInstance();
	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	void OnMouseDown()
	{
		if(!buttonClicked)
		{
			buttonClicked=true;
			StartCoroutine(DestroyBlueCube());	
		}			
	}
	IEnumerator DestroyBlueCube()
	{
		if(Bluestars!=null)
		{
			Instantiate(Bluestars,transform.position,transform.rotation);
		}
		// Hiding the renderer instead of destroying the object keeps this script alive so the
		// coroutine can finish.
		renderer.enabled=false;
		_gameController.PlayDestroy();
		if(BackText!=null)
		{
			BackText.renderer.enabled=false;
		}
		// The one-second pause lets the stars and the sound play before the scene change tears
		// them down.
		yield return new WaitForSeconds(1.0f);
		if(gameObject.name=="BlueMenuContinue")
			{
				Application.LoadLevel("scene1");		
			}
			else if(gameObject.name=="BlueMenuPlay")
			{
				Application.LoadLevel("scene6");		
			}
			else if(gameObject.name=="BlueMenuOptions")
			{
				Application.LoadLevel("scene2");		
			}
			else if(gameObject.name=="BlueMenuAbout")
			{
				Application.LoadLevel("scene3");		
			}
			else if(gameObject.name=="BlueMenuEasy")
			{
				_gameController.currentMode=1;
				Application.LoadLevel("scene7");		
			}
			else if(gameObject.name=="BlueMenuExpert")
			{
				_gameController.currentMode=3;
				Application.LoadLevel("scene7");		
			}
			else if(gameObject.name=="BlueMenuMedium")
			{
				_gameController.currentMode=2;
				Application.LoadLevel("scene7");		
			}
			else if(gameObject.name=="BackMode")
			{
				Application.LoadLevel("scene1");
			}
			else if(gameObject.name=="MenuCubeCompany")
			{
				_gameController.currentMode=2;	
				Application.LoadLevel("scene5");
			}
			else if(gameObject.name=="MenuCubeProduct")
			{
				_gameController.currentMode=2;
				
				Application.LoadLevel("scene4");
			}
			else if(gameObject.name=="BackAbout")
			{
				Application.LoadLevel("scene1");
			}
	}
}
