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
		if ((bool)target)
		{
			base.transform.LookAt(target);
		}
	}

	public void Start()
	{
		if ((bool)base.GetComponent<Rigidbody>())
		{
			base.GetComponent<Rigidbody>().freezeRotation = true;
		}
	}

	public void Main()
	{
	}
}
