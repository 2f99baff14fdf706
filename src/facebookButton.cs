/*
 * A click passes a fixed share link, a picture link, a title, a caption, a description and a
 * redirect address to the static gamecontroller.Share. picktureLink is public, so the inspector
 * can override it.
 */
using UnityEngine;

public class facebookButton : MonoBehaviour {
private const string Link="http://studio.example/website/Product_AngryCubes.php";
private const string redirectURL="http://www.studio.example";

public string picktureLink="http://assets.example/Android/icon_256.png";

	// Use this for initialization
	void Start ()
	{
	}

	void OnMouseDown ()
	{
		gamecontroller.Share(Link, picktureLink, "Angry Cubes", "Angry Cubes 3D Puzzle", "Enjoy Angry Cubes(3D) for Andriod,IOS and Windows Phone.It is quite a entertaining 3D game.You can download it Here - https://",redirectURL);	
	}
}
