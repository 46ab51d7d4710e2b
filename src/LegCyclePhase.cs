/*
 * Four leg cycle phases; Stance is first and so is the default.
 */
using UnityEngine;

public enum LegCyclePhase
{
	Stance,
	Lift,
	Flight,
	Land
}
