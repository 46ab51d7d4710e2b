/*
 * Shows the ScoreDisable object on start and hides it once TimerClass9 reports mission complete or
 * game over.
 */
using UnityEngine;

public class ButtonDisable9 : MonoBehaviour
{
    public GameObject ScoreDisable;

    void Start()
    {
        ScoreDisable.SetActive(true);
    }

    void Update()
    {
        if (TimerClass9.MissionComplete_bool == true || TimerClass9.GameOver_bool ==true)
        {
            ScoreDisable.SetActive(false);
        }
    }
}
