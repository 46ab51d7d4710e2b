/*
 * Each frame, turns this object smoothly toward the target whose index is the saved "Objectives"
 * preference.
 */
using UnityEngine;

public class ArrowDirection : MonoBehaviour
{
    public Transform[] target;
    public float rotationSpeed;

	void Start ()
    {
	    
	}
	
	void Update ()
    {
        transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(target[PlayerPrefs.GetInt("Objectives")].position-transform.position),rotationSpeed*Time.deltaTime);
	}
}
