using UnityEngine;

public class seguimiento : MonoBehaviour
{
	public string registroParaAnalizar;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	void OnTriggerEnter(Collider other){
		if(other.collider.gameObject.layer == 12){
			print (registroParaAnalizar);
			// make sure the GoogleAnalytics prefab is in the scene
			if( GoogleAnalytics.instance != null )
			{
				// counts as 1 page view!
				GoogleAnalytics.instance.LogScreen(registroParaAnalizar);
				// Removed only once the view is logged. With no analytics instance, the trigger
				// keeps firing.
				Destroy(gameObject);
			}
		}
	}
}
