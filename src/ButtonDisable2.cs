/*
 * Shows the ScoreDisable object on start and hides it once TimerClass2 reports mission complete.
 */
using UnityEngine;

public class ButtonDisable2 : MonoBehaviour
{
    public GameObject ScoreDisable;

    void Start()
    {
        ScoreDisable.SetActive(true);
    }

    void Update()
    {
        if (TimerClass2.MissionComplete_bool == true)
        {
            ScoreDisable.SetActive(false);
        }
    }
}
