using UnityEngine;

/// <summary>
/// A count that the level timers read in their fail checks, each of which is withheld at one
/// number of its own; their next buttons set it back to 0.
/// </summary>
public class Status5 : MonoBehaviour
{
	public static int died;
}
