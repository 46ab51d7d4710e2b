/*
 * Shows the ScoreDisable object on start and hides it once TimerClass reports mission complete.
 */
using UnityEngine;

public class ButtonDisable : MonoBehaviour
{
    public GameObject ScoreDisable;

	void Start ()
    {
        ScoreDisable.SetActive(true);
	}
	
	void Update ()
    {
        if (TimerClass.MissionComplete_bool == true)
        {
            ScoreDisable.SetActive(false);
        }
    }
}
