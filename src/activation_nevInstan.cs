using UnityEngine;

/// <summary>
/// Enables NevMeshInstan once an attack starts, unless paused. It stays enabled.
/// </summary>
public class activation_nevInstan : MonoBehaviour {

	public NevMeshInstan nmesh;



	// Use this for initialization
	void Start ()
	{
		nmesh.enabled = false;		
			
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Score.isPausee==false)
		{
		if(FPSInputController.attack)
		{
			nmesh.enabled=true;

		}
		}
	}
}
