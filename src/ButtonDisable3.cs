/*
 * Shows the ScoreDisable object on start and hides it once TimerClass3 reports mission complete or
 * game over.
 */
using UnityEngine;

public class ButtonDisable3 : MonoBehaviour
{
    public GameObject ScoreDisable;

    void Start()
    {
        ScoreDisable.SetActive(true);
    }

    void Update()
    {
        if (TimerClass3.MissionComplete_bool == true || TimerClass3.GameOver_bool==true)
        {
            ScoreDisable.SetActive(false);
        }
    }
}
