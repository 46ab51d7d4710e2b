using UnityEngine;

/// <summary>
/// The number of enemies killed. Gun counts each kill, the level timers read it in their fail
/// checks, and their next buttons set it back to 0.
/// </summary>
public class Status5 : MonoBehaviour
{
	public static int died;
}
