/*
 * Only stores an array of Vector2 values and an array of sprites.
 */
using System;
using UnityEngine;

[System.Serializable]
public class textSprite : MonoBehaviour
{
	public Vector2 [] IO;
	public Sprite [] line;
}
