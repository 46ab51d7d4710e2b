/*
 * Each frame, faces target and then slides right, so the object circles around it.
 */
using UnityEngine;

public class Camera_Rotate : MonoBehaviour
{
    public Transform target;
    public int speed;
    int i;


	void Start ()
	{
	
	}

	void Update ()
	{
	
		transform.LookAt (target);
		transform.Translate (Vector3.right * Time.deltaTime*speed);
	
	}

}
