using UnityEngine;

/// <summary>
/// While enabled, moves its object along its waypoints, in a loop, at its speed.
/// </summary>
public class PatrolBehavior : MonoBehaviour
{
	public Vector3[] waypoints;
	public float speed = 2f;
	int current;

	void Update ()
	{
		transform.position = Vector3.MoveTowards(transform.position, waypoints[current], speed * Time.deltaTime);
		if (transform.position == waypoints[current])
		{
			current = (current + 1) % waypoints.Length;
		}
	}
}
