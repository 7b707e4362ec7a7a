using UnityEngine;

/// <summary>
/// Deactivates its object one second after it becomes active.
/// </summary>
public class DesactivarAlMinuto : MonoBehaviour {
	float time;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		time+=Time.deltaTime;

		if (time>=1) 
		{
			// The timer is reset so that a later reactivation waits a full second again.
			time=0;
		
				gameObject.active=false;
		
	
		
		}
	}
}
