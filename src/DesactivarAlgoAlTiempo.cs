using UnityEngine;

public class DesactivarAlgoAlTiempo : MonoBehaviour {
	public float duracion;
	float time;
	public bool noDestruir;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		time+=Time.deltaTime;

		if (time>=duracion) 
		{
			// With noDestruir set, the object is only deactivated and the timer reset, so it can
			// be reused. Otherwise it is destroyed. A duracion of 0 ends it on the first frame.
			if(noDestruir)
			{
				time=0;
			
				gameObject.SetActive(false);
			}
			else
			Destroy(this.gameObject);
		
	
		
		}
	}
}
