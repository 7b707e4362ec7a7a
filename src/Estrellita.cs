/*
 * Flies along x at velocidad and destroys itself after 3 s. Each layer-25 object it touches is
 * destroyed. The star survives a hit only with PERFORARENEMIGO set and fewer than
 * CANTIDADPERFORADAS pierced, so with 2 it passes two objects and dies on the third.
 */
using UnityEngine;

public class Estrellita : MonoBehaviour {
	public bool PERFORARENEMIGO;
	public int CANTIDADPERFORADAS;
	public bool adelante;
	public float velocidad=20;
	float time;
	int perforadas;

	void Update () {
		time+=Time.deltaTime;
		if(time>=3)
			Destroy(gameObject);
		if(adelante)
			transform.position+=Vector3.right*velocidad*Time.deltaTime;
		else
			transform.position-=Vector3.right*velocidad*Time.deltaTime;
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.collider.gameObject.layer == 25)
		{
			Destroy(other.gameObject);
			if(PERFORARENEMIGO && perforadas<CANTIDADPERFORADAS)
				perforadas++;
			else
				Destroy(gameObject);
		}
	}
}
