using UnityEngine;

/// <summary>
/// While enabled, moves its object toward its target, the player, at its speed.
/// </summary>
public class NevMesh : MonoBehaviour
{
	public Transform target;
	public float speed = 2f;

	void Update ()
	{
		transform.position = Vector3.MoveTowards(transform.position, target.position, speed * Time.deltaTime);
	}
}
