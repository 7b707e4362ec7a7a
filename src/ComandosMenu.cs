/*
 * Handles the map menu. Each new touch from the first two fingers is cast as a ray, and the layer
 * of the object hit chooses the action. Layer 20 buys a skill with StaticClass coins; layer 14
 * holds tagged buttons for coin packs, map zones, the coin menu and the skill arrows. Any hit
 * object carrying SistemaAP opens its ad. Start shows the coin count and reports scene 1 to
 * ManagerDeVentas.
 */
using UnityEngine;

public class ComandosMenu : MonoBehaviour {
	public int currentPack;
	public GameObject MenuComprarMonedas;
	public TextMesh registro;
	public TextMesh monedasGui;
	public Sonido sonido;
	public BajarSubirHabilidades habilidades;
	CamaraManager camara;

	void Start () {
		camara=(CamaraManager) GetComponent(typeof(CamaraManager));
		ActualzarMonedas();
		ManagerDeVentas ventas=(ManagerDeVentas) GameObject.Find("ManagerDeVentas").GetComponent(typeof(ManagerDeVentas));
		ventas.ActualzarEscena(1);
	}

	void Update () {
		if(Input.touchCount > 0)
		{
			if(Input.GetTouch(0).phase==TouchPhase.Began)
				TocarLaPantalla(0);
			// The touchCount check keeps GetTouch(1) in range.
			if(Input.touchCount > 1 && Input.GetTouch(1).phase==TouchPhase.Began)
				TocarLaPantalla(1);
		}
	}

	void TocarLaPantalla(int dedo)
	{
		Ray ray=Camera.main.ScreenPointToRay(Input.GetTouch(dedo).position);
		RaycastHit hit;
		if(!Physics.Raycast(ray, out hit, Mathf.Infinity))
			return;
		GameObject tocado=hit.collider.gameObject;
		if(tocado.layer==20)
		{
			ComprarHabilidad habilidad=(ComprarHabilidad) tocado.GetComponent(typeof(ComprarHabilidad));
			// A price equal to the coins still buys, and coins are only taken when enough are
			// present.
			if(StaticClass.monedas>=habilidad.precio)
			{
				StaticClass.monedas-=habilidad.precio;
				habilidad.Comprarme();
				ActualzarMonedas();
				ReproducirSonido3();
			}else
				registro.text="not enough coins";
		}
		if(tocado.layer==14)
		{
			// Slot 0 is null so that tag "zonaN" maps straight to zonas[N]; for example, "zona3"
			// moves the camera to Zona3Final.
			Transform[] zonas={null, camara.Zona1Final, camara.Zona2Final, camara.Zona3Final, camara.Zona4Final, camara.Zona5Final};
			for(int i=1;i<=5;i++)
			{
				if(tocado.CompareTag("pack"+i))
				{
					currentPack=i;
					GoogleIAB.purchaseProduct("pack"+i+"monedas");
				}
				if(tocado.CompareTag("zona"+i))
				{
					StaticClass.ZonaAIniciar=i;
					camara.seMueveAEstaPosicion=zonas[i];
					camara.moverCamara=true;
					camara.enabled=true;
				}
			}
			if(tocado.CompareTag("menuMonedas"))
				MenuComprarMonedas.SetActive(!MenuComprarMonedas.activeSelf);
			// Hides the arrow that was touched and sets habilidades to go down for flechaBajar,
			// otherwise up.
			if(tocado.CompareTag("flechaBajar") || tocado.CompareTag("flechaSubir"))
			{
				tocado.active=false;
				habilidades.bajar=tocado.CompareTag("flechaBajar");
				habilidades.subir=!habilidades.bajar;
				habilidades.enabled=true;
			}
		}
		SistemaAP publicidad=(SistemaAP) tocado.GetComponent(typeof(SistemaAP));
		if(publicidad)
			publicidad.EntrarALaPublicidad();
	}
	public void ActualzarMonedas()
	{
		monedasGui.text=StaticClass.monedas.ToString();
	}
	public void ReproducirSonido3()
	{
		sonido.Reproducir(3);
	}
}
