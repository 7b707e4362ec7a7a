/*
 * Represents one shop upgrade, chosen by the habilidad number set in the inspector. Comprarme
 * raises the gameplay value in StaticClass and, up to a cap, a separate display level named
 * Actualizacion*. It then calls ActualizarHabilidad, which recalculates precio from that level and
 * shows the texture at actualizaciones[level]. Once an upgrade reaches its final level, the object
 * moves to layer 0. Start calls ActualizarHabilidad so the shop shows saved levels when it opens.
 */
using UnityEngine;

public class ComprarHabilidad : MonoBehaviour {
public GameObject tutorialYes;
public GameObject tutoVolver;
public GameObject tutoNivel2;
public int precio;
public int habilidad;
public bool saleLlaves;
/// <summary>
/// Indexed directly by the display level, so the array must have more entries than the highest
/// level an upgrade can reach, for example at least 10 for resurrection.
/// </summary>
public Texture[] actualizaciones;

	// Use this for initialization
	void Start () {
	
		ActualizarHabilidad ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Comprarme()
	{
			switch(habilidad)
			{
			case 1://resurrection
				StaticClass.resureccion++;
				// The level rises only while it is 8 or less, so it stops at 9, which matches the
				// last resurrection price of 1000.
				if(StaticClass.ActualizacionResurreccion<=8)
					StaticClass.ActualizacionResurreccion++;
				break;
			case 2:
			    tutoNivel2.SetActive(true);
			    tutoVolver.SetActive(true);
			    tutorialYes.SetActive(false);
			    StaticClass.dobleSalto=true;
			    StaticClass.ActualizacionDobleSalto++;
			    // Double jump also switches tutorial objects, showing the second-level tutorial
			    // and hiding the yes prompt.
			    PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_DOBLE_SALTO",true);
			    break;
			
			case 3:
			    // Each purchase adds two stars but raises the display level by only one.
			    StaticClass.estrellitas+=2;
			    if(StaticClass.ActualizacionEstrellitas<=7)
			    StaticClass.ActualizacionEstrellitas++;
			break;
			case 4:
				StaticClass.extraTime++;
			    if(StaticClass.ActualizacionExtraTime<=3)
			    StaticClass.ActualizacionExtraTime++;
			    break;
			case 5:
				StaticClass.vida++;
			    if(StaticClass.ActualizacionVida<=4)
				StaticClass.ActualizacionVida++;
				break;
			case 6:
			    StaticClass.rango++;
			    if(StaticClass.ActualizacionRangoEspada<=2)
			    StaticClass.ActualizacionRangoEspada++;
			    // The level reaches 1 only on the first purchase, so the achievement is requested
			    // once from this path.
			    if(StaticClass.ActualizacionRangoEspada==1)
			    PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_RANGO_ESPADA",true);
			    break;
			case 7:
			    StaticClass.golpe++;
			    if(StaticClass.ActualizacionGolpe<=3)
			    StaticClass.ActualizacionGolpe++;
			    if(StaticClass.ActualizacionGolpe==1)
			    PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_GOLPE",true);
			    break;
			case 8:
				StaticClass.rangoEstrella++;
			    if(StaticClass.ActualizacionRangoEstrella<=2)
			    StaticClass.ActualizacionRangoEstrella++;
			break;
			case 9:
			    StaticClass.destroyEnemyShot=true;
			    StaticClass.ActualizacionDestroyEnemyShot++;
			    break;
			case 10:
			    StaticClass.endurance=true;
			    StaticClass.ActualizacionEndurance++;
			    break;
			case 11:
			    StaticClass.estrellaPerforante++;
			    if(StaticClass.ActualizacionEstrellaPerforante<=3)
			    StaticClass.ActualizacionEstrellaPerforante++;
			    if(StaticClass.ActualizacionEstrellaPerforante==3)
					gameObject.layer=0;
			    break;
			case 13:
				StaticClass.EspecialCargarRapido++;
			    if(StaticClass.ActualizacionEspecialCargarRapido<=7)
			    StaticClass.ActualizacionEspecialCargarRapido++;
			    break;
			case 12:
			    StaticClass.empezarConLaEspecial=true;
			    StaticClass.ActualizacionEmpezarConLaEspecial=1;
			    break;
			case 14:
			    // Keys have no level and no case in ActualizarHabilidad, so the texture and price
			    // stay unchanged.
			    StaticClass.key++;
			    break;
			

			
			
			
			
			}
			ActualizarHabilidad();

			
    
	}
	/// <summary>
	/// Sets precio from the upgrade's current display level. A level without a matching case leaves
	/// precio unchanged, so extra time at level 3 keeps 3000. Upgrades 2, 9, 10, 12 and 14 have no
	/// table and keep their inspector price.
	/// </summary>
	void ActualizarPrecio () {
	
		switch(habilidad)
		{
			case 1://resurrection
			switch(StaticClass.ActualizacionResurreccion)
			{
				case 1:precio=100;
				break;
				case 2:precio=150;
				break;
				case 3:precio=200;
				break;
				case 4:precio=250;
				break;
				case 5:precio=300;
				break;
				case 6:precio=400;
				break;
				case 7:precio=500;
				break;
				case 8:precio=700;
				break;
				case 9:precio=1000;
				break;
				
			}
			break;
			case 3:
			switch(StaticClass.ActualizacionEstrellitas)
			{
				case 1:precio=350;
				break;
				case 2:precio=500;
				break;
				case 3:precio=1000;
				break;
				case 4:precio=2000;
				break;
				case 5:precio=3000;
				break;
				case 6:precio=4000;
				break;
			}
			break;
			
			case 4:
			switch(StaticClass.ActualizacionExtraTime)
			{
				case 1:precio=1000;
				break;
				case 2:precio=3000;
				break;
			}
			break;
			case 5:
			switch(StaticClass.ActualizacionVida)
			{
				case 1:precio=1000;
				break;
				case 2:precio=2500;
				break;
				case 3:precio=5000;
				break;
			}
			break;
			case 6:
			switch(StaticClass.ActualizacionRangoEspada)
			{
				case 1:precio=1500;
				break;
			}
			break;
			case 7:
			switch(StaticClass.ActualizacionGolpe)
			{
				case 1:precio=750;
				break;
				case 2:precio=1000;
				break;
			}
			break;
			case 8:
			switch(StaticClass.ActualizacionRangoEstrella)
			{
				case 1:precio=2000;
				break;
			}
			break;
			case 11:
			switch(StaticClass.ActualizacionEstrellaPerforante)
			{
				case 1:precio=3000;
				break;
				case 2:precio=6000;
				break;
			}
			break;
			case 13:
			switch(StaticClass.ActualizacionEspecialCargarRapido)
			{
				case 1:precio=750;
				break;
				case 2:precio=1000;
				break;
				case 3:precio=1500;
				break;
				case 4:precio=2000;
				break;
				case 5:precio=5000;
				break;
				case 6:precio=10000;
				break;
			}
			break;
			
			
			
		
		}
	}
	public void ActualizarHabilidad()
	{
	

		// The price is refreshed before the texture, so both reflect the same level.
		ActualizarPrecio ();
			switch(habilidad)
			{
			case 1://resurrection
				renderer.material.mainTexture=actualizaciones[StaticClass.ActualizacionResurreccion];

			    break;
			case 2:
				if(StaticClass.ActualizacionDobleSalto==1)
				{
			    // One-time upgrades show a fixed texture once bought, index 0 here, and are moved
			    // to layer 0 immediately.
			    renderer.material.mainTexture=actualizaciones[0];
			    gameObject.layer=0;
				}
			    break;
			
			case 3:
			    renderer.material.mainTexture=actualizaciones[StaticClass.ActualizacionEstrellitas];
			    // Star upgrades move to layer 0 at level 7, even though Comprarme lets the level
			    // reach 8.
			    if(StaticClass.ActualizacionEstrellitas==7)
			    gameObject.layer=0;
			break;
			case 4:
			    renderer.material.mainTexture=actualizaciones[StaticClass.ActualizacionExtraTime];
			    if(StaticClass.ActualizacionExtraTime==3)
			    gameObject.layer=0;
			    break;
			    case 5:
			    renderer.material.mainTexture=actualizaciones[StaticClass.ActualizacionVida];
			    if(StaticClass.ActualizacionVida==4)
			    gameObject.layer=0;
			    break;
			    case 6:
			    renderer.material.mainTexture=actualizaciones[StaticClass.ActualizacionRangoEspada];
			    if(StaticClass.ActualizacionRangoEspada==2)
			    gameObject.layer=0;
			    break;
			    case 7:
			    renderer.material.mainTexture=actualizaciones[StaticClass.ActualizacionGolpe];
			    if(StaticClass.ActualizacionGolpe==3)
			    gameObject.layer=0;
			    break;
			    case 8:
			    renderer.material.mainTexture=actualizaciones[StaticClass.ActualizacionRangoEstrella];
			    if(StaticClass.ActualizacionRangoEstrella==2)
			    gameObject.layer=0;
			    break;
			case 9:
			    if(StaticClass.ActualizacionDestroyEnemyShot==1)
			    {
			    // These one-time upgrades use index 1 rather than the level, since their level
			    // never goes above 1.
			    renderer.material.mainTexture=actualizaciones[1];
			    gameObject.layer=0;
			   	}
			    break;
			case 10:
			    if(StaticClass.ActualizacionEndurance==1)
			    {
			    renderer.material.mainTexture=actualizaciones[1];
			    gameObject.layer=0;
			    }
			    break;
			case 11:
			    renderer.material.mainTexture=actualizaciones[StaticClass.ActualizacionEstrellaPerforante];
			    if(StaticClass.ActualizacionEstrellaPerforante==3)
			    gameObject.layer=0;
			    break;
			case 12:
			    if(StaticClass.ActualizacionEmpezarConLaEspecial==1)
			    {
			    renderer.material.mainTexture=actualizaciones[0];
			    gameObject.layer=0;
			   	}
			    break;
			case 13:
			    // Fast special charge moves to layer 0 at level 7, although its price table covers
			    // only levels 1 to 6.
			    renderer.material.mainTexture=actualizaciones[StaticClass.ActualizacionEspecialCargarRapido];
			    if(StaticClass.ActualizacionEspecialCargarRapido==7)
			    gameObject.layer=0;
			    break;
			
			
			}

	  
	}
}
