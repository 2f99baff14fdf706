using UnityEngine;

public class FirstScreen : MonoBehaviour
{
	
	public string levelToLoad;

	public AudioClip soundhover;
	public AudioClip beep;

	public bool QuitButton;




	void OnMouseEnter()
	{

		audio.PlayOneShot(soundhover);
	}

	void OnMouseUp()
	{
		// Both handlers use audio, so this object needs an AudioSource.
		audio.PlayOneShot(beep);

		if (QuitButton) 
		{
			Application.Quit ();
		}
		else
		{
			Application.LoadLevel(levelToLoad);
		}
	}




	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

}
