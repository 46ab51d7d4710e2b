using UnityEngine;

/// <summary>
/// Intro scene. It advances to build index 2 after 15 s, or sooner by button.
/// </summary>
public class animm : MonoBehaviour
{
	public GUISkin guiSkin;
    // Use this for initialization
    void Start ()
    {
		Invoke ("endIntro", 15);
	}
	
	// Update is called once per frame
	void Update ()
    {

    }
	void endIntro()
	{
		Application.LoadLevel(2);
	}
	void OnGUI()
	{
		if (GUI.Button(new Rect(Screen.width * 0.7f, Screen.height * 0.7f, Screen.width * 0.23f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[45]))
		{
			Application.LoadLevel(2);
		}
	}
}
