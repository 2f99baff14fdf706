using UnityEngine;

public class HomeButton : MonoBehaviour
{
		
	// Use this for initialization
	void Start () {
	
	}
	
	void  OnMouseDown()
	{
	
		// This loads by build index, so reordering the scenes in the build changes the target.
		Application.LoadLevel(1);
	
	}
}
