/*
 * Sizes and places the on-screen buttons and the animation list in proportion to the screen at
 * startup, then toggles the list when this object is clicked.
 */
using System;

[Serializable]
public class Helpbutton : UnityEngine.MonoBehaviour
{
	public bool raptor;

	public Helpbutton()
	{
		this.raptor = true;
	}

	public void Start()
	{
		UnityEngine.GUITexture guiTexture = UnityEngine.GameObject.Find("leftButton").guiTexture;
		// pixelInset takes x, y, width, height in pixels; both arrow buttons are squares five
		// percent of the screen width, at 20 and 80 percent across and ten percent up.
		guiTexture.pixelInset = new UnityEngine.Rect((float)UnityEngine.Screen.width * 0.2f, (float)UnityEngine.Screen.height * 0.1f, (float)UnityEngine.Screen.width * 0.05f, (float)UnityEngine.Screen.width * 0.05f);
		UnityEngine.GUITexture guiTexture2 = UnityEngine.GameObject.Find("rightButton").guiTexture;
        guiTexture2.pixelInset = new UnityEngine.Rect((float)UnityEngine.Screen.width * 0.8f, (float)UnityEngine.Screen.height * 0.1f, (float)UnityEngine.Screen.width * 0.05f, (float)UnityEngine.Screen.width * 0.05f); 
		UnityEngine.GUITexture guiTexture3 = UnityEngine.GameObject.Find("helpbutton").guiTexture;
        guiTexture3.pixelInset = new UnityEngine.Rect((float)UnityEngine.Screen.width * 0.9f, (float)UnityEngine.Screen.height * 0.8f, (float)UnityEngine.Screen.width * 0.06f, (float)UnityEngine.Screen.width * 0.06f);
		UnityEngine.GUITexture guiTexture4 = UnityEngine.GameObject.Find("animationList").guiTexture;
        // The list is 90 percent of the screen height tall, with width kept at a 224:333 ratio and
        // centred; on a 1000x600 screen it is 540 by about 363 pixels, starting at about x 318.
        guiTexture4.pixelInset = new UnityEngine.Rect((float)(UnityEngine.Screen.width / 2) - (float)UnityEngine.Screen.height * 0.9f * 224f / 333f / 2f, (float)UnityEngine.Screen.height * 0.05f, (float)UnityEngine.Screen.height * 0.9f * 224f / 333f, (float)UnityEngine.Screen.height * 0.9f); 
    }

	public void OnMouseDown()
	{
		// Each click flips the list between shown and hidden.
		if (!UnityEngine.GameObject.Find("animationList").guiTexture.enabled)
		{
			UnityEngine.GameObject.Find("animationList").guiTexture.enabled = true;
		}
		else
		{
			UnityEngine.GameObject.Find("animationList").guiTexture.enabled = false;
		}
	}
}
