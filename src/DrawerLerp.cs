/*
 * Declares a MonoBehaviour that has no fields and no methods.
 */
using UnityEngine;

[System.Serializable]
public class DrawerLerp : MonoBehaviour {

}
