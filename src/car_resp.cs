/*
 * An empty component; the tests and example read only its enabled flag.
 */
using System;
using UnityEngine;

[System.Serializable]
public class car_resp : MonoBehaviour
{
}
