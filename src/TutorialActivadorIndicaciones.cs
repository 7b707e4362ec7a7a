/*
 * When an object on layer 12 enters, switches on up to two objects and off up to two others,
 * skipping unassigned ones, then destroys itself so it fires once.
 */
using UnityEngine;

public class TutorialActivadorIndicaciones : MonoBehaviour
{
	public GameObject activar1;
	public GameObject activar2;
	public GameObject desActivar1;
	public GameObject desActivar2;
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
			
			if(activar1 != null)
				activar1.SetActive(true);
			
			if(activar2 != null)
				activar2.SetActive(true);
			
			if(desActivar1 != null)
				desActivar1.SetActive(false);
			
			if(desActivar2 != null)
				desActivar2.SetActive(false);
			
			Destroy(gameObject);
		}
	}
}
