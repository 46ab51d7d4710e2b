/*
 * Keeps the patrol behaviour disabled until the game is unpaused and an attack is flagged.
 */
using UnityEngine;

public class Fly : MonoBehaviour
{
    public PatrolBehavior pbehavior;

	void Start ()
    {
        pbehavior.enabled = false;

	}
	
	void Update ()
    {
	    if(Score.isPausee==false && FPSInputController.attack ==true)
        {
            pbehavior.enabled = true;
        }

	}
}
