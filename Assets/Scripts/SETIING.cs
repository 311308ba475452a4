using UnityEngine;
public class SETIING : MonoBehaviour {
    public GameObject CONFIGURACIONGLOBAL;




	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update ()
    {
   
    }
    public void SETTING()
    {
        // Wired in the editor: GameObject.Find only returns active objects, and this one stays
        // inactive until it is shown here.
        CONFIGURACIONGLOBAL.SetActive(true);

    }
}
