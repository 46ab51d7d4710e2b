/*
 * Shows the ScoreDisable object on start and hides it once TimerClass4 reports mission complete or
 * game over.
 */
using UnityEngine;

public class ButtonDisable4 : MonoBehaviour
{
    public GameObject ScoreDisable;

    void Start()
    {
        ScoreDisable.SetActive(true);
    }

    void Update()
    {
        if (TimerClass4.MissionComplete_bool == true || TimerClass4.GameOver_bool ==true)
        {
            ScoreDisable.SetActive(false);
        }
    }
}
