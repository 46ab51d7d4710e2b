/*
 * Runs the animation script with patrol off, then swaps to patrol once the game is unpaused and an
 * attack is flagged.
 */
using UnityEngine;

public class FlyFire : MonoBehaviour
{
    public PatrolBehavior pbehavior;
    public  animationScript anim;

	void Start ()
    {
        pbehavior.enabled = false;
        anim.enabled = true;
	}
	
	void Update ()
    {
        if(Score.isPausee==false && FPSInputController.attack ==true)
        {
            pbehavior.enabled = true;
            anim.enabled = false;
        }
           
	}
}
