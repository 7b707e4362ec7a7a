/*
 * Starts GoogleIAB billing once and keeps this object alive across scene loads. ActualzarEscena
 * records which scene is active and caches its menu script. The billing events subscribed in
 * OnEnable then branch on that scene number. A successful purchase consumes the product and grants
 * its reward, a failed consume asks for consumption again, and a failed purchase shows the error
 * in scene 1.
 */
using UnityEngine;

public class ManagerDeVentas : MonoBehaviour {
	
	
	private ComandosMenu cm;
	private Menus m;
	
    /// <summary>
    /// Set after initialisation; Start returns early while it is true.
    /// </summary>
    private bool initOn		= false;
	int escenaActualConVentas;
	
	// Use this for initialization
	void Start () {
		
		if (initOn) return;
		
		// Keeps the instance, and with it the event subscriptions, alive after a scene change.
		DontDestroyOnLoad(gameObject);
		
		// set up the GoogleIAB system with your public key.
		string key = "your public key from the Android developer portal here";
		key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		GoogleIAB.init( key );

		initOn = true;
    }
	
	/// <summary>
	/// Must be called in each scene before a purchase. escenaActualConVentas starts at 0, and no
	/// handler acts on any value other than 1 or 2. Scene 1 takes ComandosMenu from the main
	/// camera; scene 2 takes Menus from the object named "Menu Pausa".
	/// </summary>
	public void ActualzarEscena( int escenaConVentas){
		
		escenaActualConVentas = escenaConVentas;
			
		if( escenaActualConVentas == 1){
		 cm = (ComandosMenu)Camera.main.GetComponent( typeof ( ComandosMenu ) );
		} else
		if( escenaActualConVentas == 2){
			GameObject mm = GameObject.Find( "Menu Pausa");
			m = (Menus) mm.GetComponent( typeof ( Menus ) );
		}
	}
	
	void purchaseSucceededEvent( GooglePurchase purchase ) {
		
		if( escenaActualConVentas == 1){
			
			// The reward depends on cm.currentPack. For example, pack 2 adds 14000 coins. Pack 4
			// adds 2000 coins and 10 resureccion and sets the start-with-special flags. Pack 5
			// adds 25 resureccion only. Any other value grants nothing, but the menu updates below
			// still run.
			switch( cm.currentPack){
				case 1:GoogleIAB.consumeProduct( "pack1monedas" ); StaticClass.monedas += 5000; break;
				case 2:GoogleIAB.consumeProduct( "pack2monedas" ); StaticClass.monedas += 14000; break;
				case 3:GoogleIAB.consumeProduct( "pack3monedas" ); StaticClass.monedas += 30000; break;
				case 4:GoogleIAB.consumeProduct( "pack4monedas" ); StaticClass.monedas += 2000; StaticClass.resureccion += 10; StaticClass.empezarConLaEspecial = true; StaticClass.ActualizacionEmpezarConLaEspecial = 1; break;
				case 5:GoogleIAB.consumeProduct( "pack5monedas" ); StaticClass.resureccion += 25;break;
			}
			
        	cm.ActualzarMonedas();
        	Debug.Log( "purchaseSucceededEvent: " + purchase );
			cm.MenuComprarMonedas.SetActive( false );
			cm.registro.text = "thanks for buying";
			cm.ReproducirSonido3();
		} else
		if( escenaActualConVentas == 2){
			// Scene 2 restores the menu colours, consumes the product, adds 25 to both resureccion
			// and m.vida, hides the death menu and calls IniciarMenuPerdiste.
			m.botonContinuar.gameObject.renderer.material.color = Color.white;
			m.menuMuerte.gameObject.renderer.material.color = Color.white;
			GoogleIAB.consumeProduct( "pack4value" );
			StaticClass.resureccion += 25;
			m.vida += 25;
			m.menuMuerte.gameObject.SetActiveRecursively(false);
			m.IniciarMenuPerdiste();
		}
    }
	
	/// <summary>
	/// Requests consumption again for the same product, chosen by the same scene and pack rules as
	/// the success handler.
	/// </summary>
	void consumePurchaseFailedEvent(string error){
		
		if( escenaActualConVentas == 1){
			switch( cm.currentPack){
				case 1:GoogleIAB.consumeProduct( "pack1monedas" ); break;
				case 2:GoogleIAB.consumeProduct( "pack2monedas" ); break;
				case 3:GoogleIAB.consumeProduct( "pack3monedas" ); break;
				case 4:GoogleIAB.consumeProduct( "pack4monedas" ); break;
				case 5:GoogleIAB.consumeProduct( "pack5monedas" ); break;
			}
		}
		
		if( escenaActualConVentas == 2){
			GoogleIAB.consumeProduct( "pack4value" );				
		}
	}
	
    void purchaseFailedEvent( string error ) {
		if( escenaActualConVentas == 1){
			cm.registro.text = error;
		}
    }
	
	void OnEnable(){
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
		
	}
	
	/// <summary>
	/// Mirrors OnEnable, so a disabled or destroyed instance receives no billing callbacks.
	/// </summary>
	void OnDisable(){
		// Remove all event handlers
		
		GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
	}
}
