using UnityEngine;

/// <summary>
/// NevMesh for enemies made at run time, which carry no scene references: it finds the player
/// when it starts.
/// </summary>
public class NevMeshInstan : NevMesh
{
	void Start ()
	{
		target = GameObject.Find("Player555").transform;
	}
}
