/*
 * Shows the ScoreDisable object on start and hides it once TimerClass7 reports mission complete or
 * game over.
 */
using UnityEngine;

public class ButtonDisable7 : MonoBehaviour
{
    public GameObject ScoreDisable;

    void Start()
    {
        ScoreDisable.SetActive(true);
    }

    void Update()
    {
        if (TimerClass7.MissionComplete_bool == true || TimerClass7.GameOver_bool ==true)
        {
            ScoreDisable.SetActive(false);
        }
    }
}
