/*
 * Counts the objects tagged Enemy or aunti again every frame. Once none remain, OnGUI draws a
 * completion texture, deactivates the player and shows three buttons that load scene 2 or scene 0,
 * or reload the current scene.
 */
using System;
using UnityEngine;

[Serializable]
public class mission : MonoBehaviour
{
	[NonSerialized]
	public static bool LevelClear = true;

	public GameObject[] enimies;

	public GameObject[] aunti;

	public int enimiesleft;

	public bool enemykill;

	public Texture missioncomplete;

	public GameObject player;

	public GUISkin guiSkin;

	public void Start()
	{
		enemykill = false;
		enimies = GameObject.FindGameObjectsWithTag("Enemy");
		enimiesleft = enimies.Length;
		aunti = GameObject.FindGameObjectsWithTag("aunti");
		enimiesleft = enimies.Length + aunti.Length;
	}

	public void Update()
	{
		// Recounting each frame makes the total fall as tagged objects are destroyed or lose their
		// tag.
		enimies = GameObject.FindGameObjectsWithTag("Enemy");
		enimiesleft = enimies.Length;
		aunti = GameObject.FindGameObjectsWithTag("aunti");
		enimiesleft = enimies.Length + aunti.Length;
	}

	public void OnGUI()
	{
		if (enimiesleft == 0)
		{
			GUI.DrawTexture(new Rect(Screen.width * 0.15f, Screen.height * 0.15f, Screen.width * 0.7f, Screen.height * 0.7f), missioncomplete);
			// This runs on every OnGUI call while the count is zero, so the player stays inactive.
			player.SetActive(false);
			if (GUI.Button(new Rect(Screen.width * 0.22f, Screen.height * 0.63f, Screen.width * 0.17f, Screen.height * 0.13f), string.Empty, guiSkin.customStyles[14]))
			{
				Application.LoadLevel(2);
			}
			if (GUI.Button(new Rect(Screen.width * 0.42f, Screen.height * 0.63f, Screen.width * 0.17f, Screen.height * 0.13f), string.Empty, guiSkin.customStyles[10]))
			{
				Application.LoadLevel(0);
			}
			if (GUI.Button(new Rect(Screen.width * 0.62f, Screen.height * 0.63f, Screen.width * 0.17f, Screen.height * 0.13f), string.Empty, guiSkin.customStyles[11]))
			{
				// The player is reactivated before the current scene is reloaded by its index.
				player.SetActive(true);
				Application.LoadLevel(Application.loadedLevel);
			}
		}
	}

	public void Main()
	{
	}
}
