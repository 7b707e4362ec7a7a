/*
 * Holds a list of coin objects that starts empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class SistemaMoneda : MonoBehaviour {
	public List<GameObject> monedas = new List<GameObject>();
}
