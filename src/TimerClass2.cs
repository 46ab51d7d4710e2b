using UnityEngine;

/// <summary>
/// Level timer with no screens of its own: counts myTimer down from 100 s unless paused, and sets
/// MissionComplete_bool once enemyLength reaches the level's 5 kills.
/// </summary>
public class TimerClass2 : MonoBehaviour
{
	public static bool levelRestart;
	public static int enemyLength;
	public static float myTimer;
	public static bool MissionComplete_bool;

	void Start ()
	{
		levelRestart = false;
		enemyLength = 0;
		myTimer = 100f;
		MissionComplete_bool = false;
	}

	void Update ()
	{
		if (!Score.isPausee)
		{
			myTimer -= Time.deltaTime;
		}
		if (enemyLength >= 5)
		{
			MissionComplete_bool = true;
		}
	}
}
