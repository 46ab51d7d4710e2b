using UnityEngine;

/// <summary>
/// Swaps from patrolling to NevMesh movement once an attack starts. Nothing here switches back.
/// </summary>
public class activation_nev : MonoBehaviour {

	public NevMesh nmesh;
	public PatrolBehavior pbehavior;


	// Use this for initialization
	void Start ()
	{
		nmesh.enabled = false;		
		pbehavior.enabled = true;		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Paused frames never trigger the swap.
		if(Score.isPausee==false)
		{
		if(FPSInputController.attack)
		{
			nmesh.enabled=true;
			pbehavior.enabled=false;
		}
		}
	}
}
