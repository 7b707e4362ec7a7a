using UnityEngine;

public class ObjetoTime : MonoBehaviour
{

	public GameObject timeBonus;
	TimeBonus t;

	public GameObject sound;
	Sonido s;
	// Use this for initialization
	void Start ()
	{
		//obtenemos el acceso al codigo del time bonus
		t = (TimeBonus)timeBonus.GetComponent(typeof(TimeBonus));
		
		// obtenemos el acceso del codigo del sonido
		s= (Sonido) sound.GetComponent(typeof(Sonido));
	}
	
	void OnTriggerEnter(Collider other){
		// Only objects on layer 12 collect the bonus. The pickup then destroys itself, so the 3
		// seconds are added once.
		if(other.collider.gameObject.layer == 12){
			
			//aumentamos el tiempo de temporizador que aparece en la escena adicionando 3 segundos al tiempo en escena
			t.timeEnEscena = t.timeEnEscena + 3;
			
			//reproducimos sonido de recoger tiempo
			s.Reproducir(8);
			
			//destruimos el objeto
			Destroy(gameObject);
		}
	}
}
