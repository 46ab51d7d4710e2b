/*
 * On each G press, switches to a 640 by 1136 window, then saves a double-size screenshot named
 * with the screen size and a PlayerPrefs counter that it increments.
 */
using UnityEngine;
using UnityEngine.UI;

public class takeScreenShot : MonoBehaviour {
	private string resolution;
	void Start () 
	{
	
	}
	
	void Update () 
	{		
		if(Input.GetKeyDown(KeyCode.G))
		{
			Screen.SetResolution(640,1136,false);
			resolution = ""+Screen.width+"X"+Screen.height;
			Application.CaptureScreenshot ("ScreenShot-"+resolution+"-"+PlayerPrefs.GetInt ("number",0)+".png",2);  
			PlayerPrefs.SetInt("number",PlayerPrefs.GetInt ("number",0)+1);
		}
	}
}
