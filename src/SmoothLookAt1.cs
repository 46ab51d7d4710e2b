/*
 * Turns its object to face its target in each LateUpdate while one is set, and freezes any
 * Rigidbody's rotation at Start.
 */
using System;
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Look At")]
[Serializable]
public class SmoothLookAt1 : MonoBehaviour
{
	public Transform target;

	public float damping = 1E-06f;

	public bool smooth = true;

	public void LateUpdate()
	{
		if (target)
		{
			transform.LookAt(target);
		}
	}

	public void Start()
	{
		if (GetComponent<Rigidbody>())
		{
			GetComponent<Rigidbody>().freezeRotation = true;
		}
	}

	public void Main()
	{
	}
}
