/*
 * Declares three serializable enums: a sequence mode, a fade direction and an axis.
 */
using System;
using UnityEngine;

[System.Serializable]
public enum Mode
{
	cinematicBeginning = 0,
	flying = 1,
	cinematicEnding = 2
}

[System.Serializable]
public enum Fade
{
	In = 0,
	Out = 1
}

[System.Serializable]
public enum direction
{
	x = 0,
	y = 1,
	z = 2
}
