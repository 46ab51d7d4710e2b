/*
 * Lists seven placement options: None, the four corners, and top and bottom middle.
 */
using UnityEngine;

public enum Alignment {None,LeftTop,RightTop,LeftBot,RightBot,MiddleTop,MiddleBot}
