/*
 * The sword's hit zone. Each layer-25 object entering it is destroyed, raises the combo and
 * charges the special by one up to 14, at which point the special becomes usable. With
 * ROMPERDISPAROENEMIGO set, objects carrying bala are destroyed too.
 */
using UnityEngine;

public class SistemAtack : MonoBehaviour {
	public bool ROMPERDISPAROENEMIGO;
	public Actor actor;

	void OnTriggerEnter(Collider other)
	{
		if(other.collider.gameObject.layer == 25)
		{
			Destroy(other.gameObject);
			TiempoDeCombo t=(TiempoDeCombo) actor.GetComponent(typeof(TiempoDeCombo));
			t.combo++;
			if(actor.comboMode)
				actor.ComboMode(t.combo);
			if(actor.especial<14)
			{
				actor.especial++;
				actor.sv.ActualizarGUIEspecial(actor.especial);
				if(actor.especial==14)
					actor.usarEspecial=true;
			}
		}
		if(ROMPERDISPAROENEMIGO && other.GetComponent(typeof(bala)))
			Destroy(other.gameObject);
	}
}
