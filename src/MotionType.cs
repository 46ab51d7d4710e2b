/*
 * Two motion modes, marked Serializable; WalkCycle is the default value.
 */
using UnityEngine;

[System.Serializable]
public enum MotionType
{
	WalkCycle, 
	Grounded
}
