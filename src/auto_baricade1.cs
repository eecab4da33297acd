/*
 * A component on the roadblock object that holds one float, refresh.
 */
using System;
using UnityEngine;

[System.Serializable]
public class auto_baricade1 : MonoBehaviour
{
	public float refresh;
}
