/*
 * Sends taps from the first two fingers to on-screen controls by raycasting from the main camera
 * and acting on the hit collider's layer and tag. Buttons on layer 8 and levers on layer 9 receive
 * the finger index, and layer 14 colliders are menu items dispatched by tag to the Menus component
 * found by name at Start.
 */
using UnityEngine;

public class Comandos : MonoBehaviour {
	public GameObject menu;
	public Menus m;
	// Use this for initialization
	void Start () {

		menu = GameObject.Find("Menu Pausa");
		// m must be set before any menu tap arrives, since layer 14 handling calls it directly.
		m=(Menus) menu.GetComponent (typeof(Menus));
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.touchCount > 0)
		{
			Touch myTouch = Input.GetTouch(0);
			// Only the Began phase triggers, so a finger held down fires once rather than every
			// frame.
			if(myTouch.phase==TouchPhase.Began)
				TocarLaPantalla(0, true);
			if(Input.touchCount > 1)
			{
				Touch segundoDedo=Input.GetTouch(1);
				if(segundoDedo.phase==TouchPhase.Began)
					TocarLaPantalla(1, true);
			}
		}
	}

	
	void TocarLaPantalla(int dedo,bool tocando)
	{
		// Raycasts from the position of the given finger with unlimited distance; a tap that hits
		// nothing does nothing.
		Ray TheRay = Camera.main.ScreenPointToRay(Input.GetTouch(dedo).position);
		
		RaycastHit TheHit;
		if (Physics.Raycast(TheRay, out TheHit, Mathf.Infinity))
		{
			if(TheHit.collider.gameObject.layer==8)
			{
				Boton b=(Boton) TheHit.collider.gameObject.GetComponent(typeof(Boton));
				// Passing the finger index lets the control follow that particular touch.
				b.PrenderBoton(dedo);
			}
			if(TheHit.collider.gameObject.layer==9)
			{
				Palanca p=(Palanca) TheHit.collider.gameObject.GetComponent(typeof(Palanca));
				p.InicarPalanca(dedo);
			}
			
			if(TheHit.collider.gameObject.layer==14)
			{
						if(TheHit.collider.CompareTag("exitEsc"))
						{
							m.Pausa();
						}
						
						if(TheHit.collider.CompareTag("resumeGame"))
						{
							m.ResumeGame();
						}
						
						if(TheHit.collider.CompareTag("backToMenu"))
						{
							m.BackToMenu();
						}
						
						if(TheHit.collider.CompareTag("comprarHabilidadNinjaCoins"))
						{
								GoogleIAB.purchaseProduct("pack4value");

						}
						if(TheHit.collider.CompareTag("fin"))
						{
							Fin f=(Fin) TheHit.collider.gameObject.GetComponent(typeof(Fin));
							f.TerminarEsto();
						}
						
						if(TheHit.collider.CompareTag("continue"))
						{

							// With no lives left, the continue item is tinted red instead of
							// resuming play.
							if(m.vida<=0)
							TheHit.collider.gameObject.renderer.material.color=Color.red;
							else
							m.Continue();
						}
			}
		}		
	}
}
