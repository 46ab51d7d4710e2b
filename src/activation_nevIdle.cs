using UnityEngine;

/// <summary>
/// Enables NevMesh once an attack starts, unless paused. It stays enabled afterwards.
/// </summary>
public class activation_nevIdle : MonoBehaviour {

	public NevMesh nmesh;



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
