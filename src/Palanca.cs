/*
 * Drives walking from a held touch on the lever: right of the lever's screen x is forward (0),
 * anything else is back (1). The actor is told only when the direction changes. Once the finger is
 * missing, ended or canceled, walking stops with Caminar(2) and the lever disables itself.
 */
using UnityEngine;

public class Palanca : MonoBehaviour {
	public Actor actor;
	int dedo;
	int direccion;

	public void InicarPalanca(int dedo)
	{
		// Keeps the fingerId rather than the index, since indexes shift as other fingers lift.
		this.dedo=Input.GetTouch(dedo).fingerId;
		// Setting 2 guarantees that the first Update reports a direction.
		direccion=2;
		enabled=true;
	}

	void Update () {
		for(int i=0;i<Input.touchCount;i++)
		{
			Touch toque=Input.GetTouch(i);
			if(toque.fingerId==dedo && toque.phase!=TouchPhase.Ended && toque.phase!=TouchPhase.Canceled)
			{
				int nueva=toque.position.x>Camera.main.WorldToScreenPoint(transform.position).x ? 0 : 1;
				if(nueva!=direccion)
				{
					direccion=nueva;
					actor.caminarParaAdelante=nueva==0;
					actor.caminarParaAtras=nueva==1;
					actor.Caminar(nueva);
				}
				return;
			}
		}
		actor.caminarParaAdelante=false;
		actor.caminarParaAtras=false;
		actor.Caminar(2);
		enabled=false;
	}
}
