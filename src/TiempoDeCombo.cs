/*
 * Once LIMITE (0.5 s) passes without Atacar resetting time, this clears the combo and disables
 * itself.
 */
using UnityEngine;

public class TiempoDeCombo : MonoBehaviour {
	public float time;
	public int combo;
	public float LIMITE=0.5f;

	void Update () {
		time+=Time.deltaTime;
		if(time>LIMITE)
		{
			time=0;
			combo=0;
			enabled=false;
		}
	}
}
