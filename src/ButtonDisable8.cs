/*
 * Shows the ScoreDisable object on start and hides it once TimerClass8 reports mission complete or
 * game over.
 */
using UnityEngine;

public class ButtonDisable8 : MonoBehaviour
{
    public GameObject ScoreDisable;

    void Start()
    {
        ScoreDisable.SetActive(true);
    }

    void Update()
    {
        if (TimerClass8.MissionComplete_bool == true || TimerClass8.GameOver_bool ==true)
        {
            ScoreDisable.SetActive(false);
        }
    }
}
