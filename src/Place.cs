/*
 * Five placement values, the four sides plus Center; Left is the default.
 */
using UnityEngine;

public enum Place
{
	Left,
	Right,
	Top,
	Down,
	Center
}
