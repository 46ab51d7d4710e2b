using UnityEngine;

/// <summary>
/// The player. The main camera follows where the player aims and sways a little round it,
/// scaled by the noise multiplier (1 at the start); 0, a held breath, keeps it still. attack is
/// false when a level starts and turns true once the player fires.
/// </summary>
public class FPSInputController : MonoBehaviour
{
	public static bool attack;
	public float swayAngle = 1f;
	int noise = 1;

	void Start ()
	{
		attack = false;
	}

	void Update ()
	{
		Camera cam = Camera.main;
		if (!cam)
			return;
		float sway = noise * swayAngle;
		cam.transform.position = transform.position;
		cam.transform.rotation = transform.rotation * Quaternion.Euler(Mathf.Sin(Time.time * 1.3f) * sway, Mathf.Sin(Time.time * 0.7f) * sway, 0);
	}

	public void Holdbreath(int noiseMult)
	{
		noise = noiseMult;
	}
}
