/*
 * Switches eventoAActivar on when a layer 12 object enters, then removes this trigger.
 */
using UnityEngine;

public class ActivarEventYDestruirme : MonoBehaviour {
	public GameObject eventoAActivar;
	
	void OnTriggerEnter( Collider other ){
		if( other.collider.gameObject.layer == 12){
			eventoAActivar.active = true;
			Destroy(this.gameObject);
		}
	}
}
