/*
 * Shows the ScoreDisable object on start and hides it once TimerClass6 reports mission complete or
 * game over.
 */
using UnityEngine;

public class ButtonDisable6 : MonoBehaviour
{
    public GameObject ScoreDisable;

    void Start()
    {
        ScoreDisable.SetActive(true);
    }

    void Update()
    {
        if (TimerClass6.MissionComplete_bool == true || TimerClass6.GameOver_bool ==true)
        {
            ScoreDisable.SetActive(false);
        }
    }
}
