using UnityEngine;

/// <summary>
/// One gun of ChangeWeapon. Shoot uses a bullet and casts a ray along the player's aim: an enemy
/// it hits is killed and counted in the kill counts of Score, gameplayUI and the level timers.
/// Zoom toggles the scope.
/// </summary>
public class Gun : MonoBehaviour
{
	public FPSInputController FPSmotor;
	public int magazine = 5;
	public float normalView = 60f;
	public float zoomView = 20f;
	public float minZoomView = 5f;
	public float maxZoomView = 40f;
	public float zoomStep = 5f;
	int bullets;
	bool zoomed;

	void Start ()
	{
		bullets = magazine;
	}

	public void Shoot ()
	{
		// With the magazine empty nothing fires until Reload.
		if (bullets <= 0)
			return;
		bullets--;
		FPSInputController.attack = true;
		Transform aim = Camera.main.transform;
		RaycastHit hit;
		if (Physics.Raycast(aim.position, aim.forward, out hit) && (hit.transform.tag == "Enemy" || hit.transform.tag == "aunti"))
		{
			Kill(hit.transform.gameObject);
		}
	}

	void Kill (GameObject enemy)
	{
		Destroy(enemy);
		Score.kills++;
		Score.score += 10;
		gameplayUI.enemyCount++;
		gameplayUI.dollarEarned += 10;
		TimerClass.enemyLength++;
		TimerClass1.enemyLength++;
		TimerClass2.enemyLength++;
		TimerClass3.enemyLength++;
		TimerClass4.enemyLength++;
		TimerClass5.enemyLength++;
		TimerClass6.enemyLength++;
		TimerClass7.enemyLength++;
		TimerClass8.enemyLength++;
		TimerClass9.enemyLength++;
		Newtimer7.enemyLength++;
		newtimerlevel8.enemyLength++;
		newtimerlevel9.enemyLength++;
		newtimerlevel10.enemyLength++;
		newlevel11.enemyLength++;
		newlevel12.enemyLength++;
	}

	public void Reload ()
	{
		bullets = magazine;
	}

	public void Zoom ()
	{
		zoomed = !zoomed;
		Camera.main.fieldOfView = zoomed ? zoomView : normalView;
	}

	/// <summary>
	/// Only while zoomed: a positive delta narrows the view, within its bounds.
	/// </summary>
	public void ZoomDelta (int delta)
	{
		if (!zoomed)
			return;
		zoomView = Mathf.Clamp(zoomView - delta * zoomStep, minZoomView, maxZoomView);
		Camera.main.fieldOfView = zoomView;
	}
}
