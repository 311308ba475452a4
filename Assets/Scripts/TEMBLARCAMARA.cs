using System.Collections;
using UnityEngine;

/// <summary>
/// Receives the shake messages: each one shakes this object around where it was for duracion
/// seconds, then puts it back. A message during a shake makes it last duracion again.
/// </summary>
public class TEMBLARCAMARA : MonoBehaviour {
	[Range(0f, 5f)]
	public float duracion = 0.5f;
	[Range(0f, 1f)]
	public float intensidad = 0.1f;
	float tiemporestante;
	Vector3 posicionoriginal;

	public void IniciarTEMBLARCAMERA () { TEMBLAR (); }
	public void IniciarTEMBLARCAMERA1 () { TEMBLAR (); }
	public void IniciarTEMBLARCAMERA2 () { TEMBLAR (); }
	public void IniciarTEMBLARCAMERA3 () { TEMBLAR (); }
	public void tiemblacama4 () { TEMBLAR (); }

	void TEMBLAR () {
		bool temblando = tiemporestante > 0;
		tiemporestante = duracion;
		if (!temblando) {
			posicionoriginal = transform.position;
			StartCoroutine (TEMBLANDO ());
		}
	}

	IEnumerator TEMBLANDO () {
		while (tiemporestante > 0) {
			transform.position = posicionoriginal + new Vector3 (Random.Range (-intensidad, intensidad), Random.Range (-intensidad, intensidad), 0f);
			yield return null;
			tiemporestante -= Time.deltaTime;
		}
		transform.position = posicionoriginal;
	}
}
