using UnityEngine;
public class SETIING : MonoBehaviour {




	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update ()
    {
   
    }
    public void SETTING()
    {
        // GameObject.Find only returns active objects, so this returns null if the object is
        // already inactive.
        GameObject CONFIGGLOBAl = GameObject.Find("CONFIGURACIONGLOBAL");
        CONFIGGLOBAl.SetActive(true);

    }
}
