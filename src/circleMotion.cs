/*
 * A component whose only method, Main, has an empty body.
 */
using System;
using UnityEngine;

[Serializable]
public class circleMotion : MonoBehaviour
{
	public void Main()
	{
	}
}
