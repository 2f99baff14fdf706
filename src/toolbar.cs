/*
 * Draws two square image buttons side by side near the bottom-left of the screen with
 * immediate-mode GUI. Their size and spacing come from the screen width read once in Start.
 */
using UnityEngine;

public class toolbar : MonoBehaviour
{
    int buttonsize;
    int leftMargin;
    public Texture2D mainMenu;
    public Texture2D replay;
    public Texture2D next;
    public GUISkin skin;
    // Use this for initialization
    void Start()
    {
        // Example: an 800-pixel-wide screen gives 100-pixel buttons and an 80-pixel margin. The
        // buttons sit at x 80 and x 260, 110 pixels above the bottom edge.
        buttonsize = Screen.width / 8;
        leftMargin = Screen.width / 10;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnGUI()
    {
        // The texture is set on the shared skin's button style, so it must be assigned before each
        // button is drawn.
        GUI.skin.button.normal.background = next;
        GUI.skin.button.hover.background = next;

        GUI.Button (new Rect (leftMargin, Screen.height-(buttonsize + buttonsize /10),
            buttonsize, buttonsize),string.Empty);

        //button two
        GUI.skin.button.normal.background = replay;
        GUI.skin.button.hover.background = replay;
        GUI.Button (new Rect (2 * leftMargin + buttonsize, Screen.height - (buttonsize + buttonsize / 10),
            buttonsize, buttonsize),string.Empty);
    }
}
