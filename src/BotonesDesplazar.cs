/*
 * An empty MonoBehaviour with no behavior of its own.
 */
using UnityEngine;

public class BotonesDesplazar : MonoBehaviour {
}
