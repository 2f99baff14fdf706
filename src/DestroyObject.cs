/*
 * A click on the object plays the destroy sound, vibrates, spawns stars for names containing
 * "Blue", and removes the object. Any collision plays the collision sound, and touching "Base
 * Plain" also removes it.
 */
using UnityEngine;

public class DestroyObject : MonoBehaviour 
{
	gamecontroller gc;
	public GameObject Bluestars;
	// Use this for initialization
	void Start () 
	{
		gc=gamecontroller.getInstance();
	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	void OnMouseDown()
	{
		gc.PlayDestroy();
		gc.vibrate();
		if(transform.gameObject.name.Contains("Blue")&&Bluestars!=null)
		{
			Instantiate(Bluestars,transform.position,transform.rotation);
		}
		Destroy(gameObject);
	}



	void OnCollisionEnter(Collision collision) 
	{
		gc.PlayCollision();
		if(collision.gameObject.name=="Base Plain")
		{
			Destroy(gameObject);
		}
	}

}
