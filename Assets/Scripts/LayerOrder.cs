/*
 * Copies Order into the Renderer's sortingOrder once, at Start.
 */
using UnityEngine;

public class LayerOrder : MonoBehaviour 
{
	public int Order = 0;


	void Start () 
	{
		GetComponent< Renderer >().sortingOrder = Order;
	}	

	
}
