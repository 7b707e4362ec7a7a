using UnityEngine;

public class admobMenu : MonoBehaviour
{
	private float time;
	// Use this for initialization
	void Start ()
	{
		AdMobAndroid.requestInterstital("ca-app-pub-0000000000000000/0000000000");
	}
	
	// Update is called once per frame
	void Update ()
	{
		time += Time.deltaTime;
		// The interstitial is shown after 2 seconds only if ready. Disabling this component stops
		// further checks.
		if(time > 2f){
			ActivarPublicidad();
			enabled = false;
		}
	}
	
	
	void ActivarPublicidad(){
		 //muestra una foto que llena toda la pantalla( pregunta si esta lista para mostrarse si no no la muestra)
     	if (AdMobAndroid.isInterstitalReady()){
            // show our interstital
            AdMobAndroid.displayInterstital();
		}
	}
}
