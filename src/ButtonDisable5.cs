/*
 * Shows the ScoreDisable object on start and hides it once TimerClass5 reports mission complete or
 * game over.
 */
using UnityEngine;

public class ButtonDisable5 : MonoBehaviour
{
    public GameObject ScoreDisable;

    void Start()
    {
        ScoreDisable.SetActive(true);
    }

    void Update()
    {
        if (TimerClass5.MissionComplete_bool == true || TimerClass5.GameOver_bool ==true)
        {
            ScoreDisable.SetActive(false);
        }
    }
}
