using UnityEngine;

public class purchase : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		// Hidden unless the level at index 3 has been won.
		if(!StaticClass.nivelGanado[3]){
			gameObject.active = false;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
