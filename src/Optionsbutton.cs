/*
 * Options-menu cube that toggles sound and vibration. Start reads both flags from PlayerPrefs and
 * colors the indicator cubes green for 1, red otherwise. A click, routed by GameObject name, flips
 * one setting. The click writes PlayerPrefs, the gamecontroller flag and the local copy together
 * so all three agree, while BackOptions returns to scene1.
 */
using UnityEngine;

public class Optionsbutton : MonoBehaviour
{
	private const string kSound="sound";
	private const string kVibration="vibration";
	public GameObject Bluestars;
	public GameObject soundCube;
	public GameObject vibrationCube;
	public Material redCubeMaterial;
	public Material greenCubeMaterial;
	private bool buttonClicked=false;
	private int isSoundOn;
	private int isVibrationOn;
	gamecontroller _gameController;
	// Use this for initialization
	void Start ()
	{
		// GetInt returns 0 for a missing key, so before any toggle both settings show red and
		// count as off.
		isSoundOn=PlayerPrefs.GetInt(kSound);
	    isVibrationOn=PlayerPrefs.GetInt(kVibration);
		_gameController=gamecontroller.getInstance();
		// The back cube skips coloring, so it never reads soundCube or vibrationCube.
		if(gameObject.name!="BackOptions")
		{
			if(isSoundOn==1)
			{
				soundCube.gameObject.renderer.material=greenCubeMaterial;
			}
			else
			{
				soundCube.gameObject.renderer.material=redCubeMaterial;	
			}
			
			
			if(isVibrationOn==1)
			{
				vibrationCube.gameObject.renderer.material=greenCubeMaterial;
			}
			else
			{
				vibrationCube.gameObject.renderer.material=redCubeMaterial;
			}
		}
	}
	

	void Update ()
	{

	}


	
	void OnMouseDown()
	{
			SelectOption();	
	}
	void SelectOption()
	{	
		if(gameObject.name=="BlueMenuSound")
		{
			// Only 1 counts as on, so any other stored value is treated as off and the click turns
			// it on.
			if(isSoundOn==1)
			{
				soundCube.gameObject.renderer.material=redCubeMaterial;
				PlayerPrefs.SetInt(kSound,0);
				_gameController.isSoundOn=false;
				isSoundOn=0;
				
			}
			else
			{		
				soundCube.gameObject.renderer.material=greenCubeMaterial;
				PlayerPrefs.SetInt(kSound,1);
				_gameController.isSoundOn=true;
				isSoundOn=1;	
				
			}
		}
		if(gameObject.name=="BlueMenuVibration")
		{				
			if(isVibrationOn==1)
			{
				vibrationCube.gameObject.renderer.material=redCubeMaterial;
				PlayerPrefs.SetInt(kVibration,0);
				_gameController.isVibrationOn=false;
				isVibrationOn=0;
			}
			else
			{
				vibrationCube.gameObject.renderer.material=greenCubeMaterial;
				PlayerPrefs.SetInt(kVibration,1);
				_gameController.isVibrationOn=true;
				isVibrationOn=1;
			}
		}
		
		if(gameObject.name=="BackOptions")
		{				
		    Application.LoadLevel("scene1");	
		}
		Debug.Log(gameObject.name+"isvibration on "+isVibrationOn+"issound "+isSoundOn);
	}
}
