/*
 * Component whose Start and Update are empty, so it adds no behaviour.
 */
using UnityEngine;

public class BotonMenu : MonoBehaviour 
{
	#region Personaje
	
	
	
	#endregion
	#region Funciones
	
	
	#endregion
	#region Start
	void Start () 
	{
		
	}
	#endregion
	#region Update
	void Update () 
	{
		
	} 

	
	#endregion
	
}
