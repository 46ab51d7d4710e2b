/*
 * Moves this object to target while playing deathAnim, then to target2 while playing fly, then
 * plays idle and, one second later, plays deathAnim again in place. The integer counter holds the
 * stage: 1 and 2 are moving, 3 waits for the Invoke, and 4 is the end.
 */
using UnityEngine;

public class animationScript : MonoBehaviour {

	public Transform target;
	public Transform target2;
	Transform _me;	
	public float speed;
	public Transform model;
	int counter=1;
	public float localSpeed = 4f;
	public AnimationClip deathAnim,fly,idle;

	// Use this for initialization
	void Start ()
	{
		if(!_me)
		{
			_me=transform;
		}
		 
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (counter == 1) 
		{
			GetComponent<Animation>().Play (deathAnim.name,PlayMode.StopAll);
			float step=speed*Time.deltaTime;
			transform.position = Vector3.MoveTowards(transform.position,target.position,step);
		
		}
		// Exact Vector3 equality works here because MoveTowards returns the target position itself
		// once the remaining distance fits within one step.
		if (transform.position == target.transform.position) 
		{
			GetComponent<Animation>().Stop (deathAnim.name);
			GetComponent<Animation>().Play (fly.name,PlayMode.StopAll);
			counter=2;
			}	
		if (counter == 2) {
			GetComponent<Animation>().Play (fly.name,PlayMode.StopAll);
			float step=speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards(transform.position,target2.position,step);
		}
		
		if (counter == 2 && transform.position == target2.transform.position) 
		{
			GetComponent<Animation>().Stop (fly.name);
			counter=3;
			// Always true right after the assignment above, so idle starts and delay is queued in
			// the same frame that target2 is reached.
			if(counter == 3)
			{
				GetComponent<Animation>().Play (idle.name,PlayMode.StopAll);
				Invoke("delay",1);
			}
			
		}
		
		
	}
	/// <summary>
	/// Moves to stage 4, which no branch in Update handles, so all movement stops.
	/// </summary>
	void delay()
	{
		counter=4;
		
		CancelInvoke ("delay");
		
		if (counter == 4) 
		{
			GetComponent<Animation>().Stop (fly.name);
			GetComponent<Animation>().Play (deathAnim.name,PlayMode.StopAll);
			
		}
	}
}
