/*
 * An empty component on the spike strip; tests read its enabled flag.
 */
using System;
using UnityEngine;

[System.Serializable]
public class shipi1 : MonoBehaviour
{
}
