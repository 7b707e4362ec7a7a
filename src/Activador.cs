/*
 * Swaps objects that enter this trigger for prefabs, chosen by the entering object's layer and tag
 * and by the desactivador flag. Each replacement spawns at the entering object's position and
 * rotation, and the original is destroyed. Layer 10 objects are not replaced: they are added to
 * the SistemaMoneda coin list, and its object is switched on. Start must run first, because it
 * caches the SistemaMoneda component that the layer 10 branch uses.
 */
using UnityEngine;

public class Activador : MonoBehaviour {
	
	/// <summary>
	/// Sets the mode. When false, layer 13 enemies become enemigoN, layer 10 objects are registered
	/// as coins, and layer 23 becomes madera. When true, layer 25 enemies become spawnerEnemigoN
	/// and layer 23 becomes SpawnerMadera.
	/// </summary>
	public bool desactivador;
	
	public GameObject sistemaDeMoneda;
	SistemaMoneda sm;
	public GameObject madera;
	public GameObject SpawnerMadera;
	
	public GameObject enemigo1;
	public GameObject spawnerEnemigo1;
	public GameObject enemigo2;
	public GameObject spawnerEnemigo2;
	public GameObject enemigo3;
	public GameObject spawnerEnemigo3;
	public GameObject enemigo4;
	public GameObject spawnerEnemigo4;
	public GameObject enemigo5;
	public GameObject spawnerEnemigo5;
	public GameObject enemigo6;
	public GameObject spawnerEnemigo6;
	public GameObject enemigo7;
	public GameObject spawnerEnemigo7;
	public GameObject enemigo8;
	public GameObject spawnerEnemigo8;
	
	GameObject enemigoRecienInstanciado;
	
	void Start(){
		// GetComponent returns null if sistemaDeMoneda has no SistemaMoneda, and the layer 10
		// branch would then fail on sm.monedas.
		sm = (SistemaMoneda) sistemaDeMoneda.gameObject.GetComponent( typeof( SistemaMoneda ) );
	}
	
	void OnTriggerEnter( Collider other ){
		
		// Matches the tag to the prefab with the same number. For example, an "enemigo3" object on
		// layer 13 with desactivador false is replaced by enemigo3. An object has one tag, so at
		// most one branch in this block runs.
		if( other.collider.gameObject.layer == 13){
			if( other.collider.CompareTag("enemigo1") && !desactivador) {
					Instantiate( enemigo1, other.transform.position, other.transform.rotation);
					Destroy(other.gameObject);
			}
			if( other.collider.CompareTag("enemigo2") && !desactivador) {
					Instantiate( enemigo2, other.transform.position, other.transform.rotation);
					Destroy(other.gameObject);
			}
			if( other.collider.CompareTag("enemigo3") && !desactivador) {
					Instantiate( enemigo3, other.transform.position, other.transform.rotation);
					Destroy(other.gameObject);
			}
			if( other.collider.CompareTag("enemigo4") && !desactivador) {
					Instantiate( enemigo4, other.transform.position, other.transform.rotation);
					Destroy(other.gameObject);
			}
			if( other.collider.CompareTag("enemigo5") && !desactivador) {
					Instantiate( enemigo5, other.transform.position, other.transform.rotation);
					Destroy(other.gameObject);
			}
			if( other.collider.CompareTag("enemigo6") && !desactivador) {
					Instantiate( enemigo6, other.transform.position, other.transform.rotation);
					Destroy(other.gameObject);
			}			
			if( other.collider.CompareTag("enemigo7") && !desactivador) {
					Instantiate( enemigo7, other.transform.position, other.transform.rotation);
					Destroy(other.gameObject);
			}
			if( other.collider.CompareTag("enemigo8") && !desactivador) {
					Instantiate( enemigo8, other.transform.position, other.transform.rotation);
					Destroy(other.gameObject);
			}
		}
		
		// Mirrors the layer 13 block, but it runs only when desactivador is true and spawns the
		// matching spawnerEnemigoN prefab instead.
		if( other.collider.gameObject.layer == 25){
			if( other.collider.CompareTag("enemigo1") && desactivador) {
					Instantiate( spawnerEnemigo1, other.transform.position, other.transform.rotation);
					Destroy(other.gameObject);
			}
			if( other.collider.CompareTag("enemigo2") && desactivador) {
					Instantiate( spawnerEnemigo2, other.transform.position, other.transform.rotation);
					Destroy(other.gameObject);
			}
			if( other.collider.CompareTag("enemigo3") && desactivador) {
					Instantiate( spawnerEnemigo3, other.transform.position, other.transform.rotation);
					Destroy(other.gameObject);
			}
			if( other.collider.CompareTag("enemigo4") && desactivador) {
					Instantiate( spawnerEnemigo4, other.transform.position, other.transform.rotation);
					Destroy(other.gameObject);
			}
			if( other.collider.CompareTag("enemigo5") && desactivador) {
					Instantiate( spawnerEnemigo5, other.transform.position, other.transform.rotation);
					Destroy(other.gameObject);
			}
			if( other.collider.CompareTag("enemigo6") && desactivador) {
					Instantiate( spawnerEnemigo6, other.transform.position, other.transform.rotation);
					Destroy(other.gameObject);
			}			
			if( other.collider.CompareTag("enemigo7") && desactivador) {
					Instantiate( spawnerEnemigo7, other.transform.position, other.transform.rotation);
					Destroy(other.gameObject);
			}
			if( other.collider.CompareTag("enemigo8") && desactivador) {
					Instantiate( spawnerEnemigo8, other.transform.position, other.transform.rotation);
					Destroy(other.gameObject);
			}
		}
		
		// Coins are kept, not destroyed: the same object is handed to the coin system.
		if( other.collider.gameObject.layer == 10 && !desactivador) {
			
			// The Contains check keeps each object listed once, even if it enters the trigger
			// again.
			if( !sm.monedas.Contains( other.gameObject)){
				sm.monedas.Add( other.gameObject);	
			}
			
			// Switches the coin system on when its first coin is registered; later coins find it
			// already active.
			if( !sistemaDeMoneda.gameObject.active ){
				sistemaDeMoneda.gameObject.active = true;						
			}
		}
		
		// Layer 23 is replaced whatever the flag is; only the choice of prefab depends on
		// desactivador.
		if( other.collider.gameObject.layer == 23){
			if( !desactivador ) { 
					Instantiate( madera, other.transform.position, other.transform.rotation);
					Destroy(other.gameObject);
			} else {
				Instantiate( SpawnerMadera, other.transform.position, other.transform.rotation);
					Destroy(other.gameObject);
			}
		}
	}
}
