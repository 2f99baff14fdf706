using UnityEngine;

public class RedCube : MonoBehaviour 
{
	gamecontroller gc;
	// Use this for initialization
	void Start () 
	{
		gc=gamecontroller.getInstance();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void OnCollisionEnter(Collision collision) 
	{
		gc.PlayCollision();
  		// Game rules for the hit live in gamecontroller, which also gets this cube's GameObject.
  		gc.OnRedCubeCollision(collision,transform.gameObject);
	}
}
