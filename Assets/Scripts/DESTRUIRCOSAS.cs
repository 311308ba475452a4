/*
 * Scores and clears objects that enter this object's 2D trigger. OnTriggerEnter2D compares the
 * entering object's name with the objecto fields, or its tag for objecto12 and objecto13. On a
 * match it adds points to the static Score.score, spawns effects at this object's own position and
 * destroys the entering object. The checks are separate ifs, not else-if, so an object whose name
 * and tag both match (say the name "AVION(Clone)" with the tag "VEHICULOS") scores 30 + 30 = 60
 * and spawns each effect twice. The sound source is found by name on every trigger, so an object
 * named AUIDIODESTRUIRCOSAS must be in the scene whenever anything enters.
 */
using UnityEngine;

public class DESTRUIRCOSAS : MonoBehaviour {

    /// <summary>
    /// Names must match exactly, including the "(Clone)" suffix Unity adds to instantiated copies.
    /// Only spawned copies of those prefabs match; a renamed object or a prefab placed directly in
    /// the scene does not. There is no objecto6.
    /// </summary>
    public string objecto1="tubo(Clone)";
    public string objecto2="AVION(Clone)";
    public string objecto3="BOMBAPREFAB(Clone)";
    public string objecto4="MISILALJUGADOR(Clone)";
    public string objecto5="AEROPLANO(Clone)";
    public string objecto7="MISILALJUGADOR1(Clone)";
    public string objecto8="electricidad(Clone)";
    public string objecto9="CABALLO(Clone)";
    public string objecto10="especialelectricidad(Clone)";
    public string objecto11="LLAMA(Clone)";
    /// <summary>
    /// objecto12 and objecto13 are compared with the tag, not the name, so they catch any object
    /// carrying that tag, whatever it is called.
    /// </summary>
    public string objecto12="BALASAVION";
    public string objecto13="VEHICULOS";
    /// <summary>
    /// Every branch except objecto7 instantiates explosion without a null check, so it must be
    /// assigned. texturaENERGIA and ui_30point are optional and are skipped when unassigned.
    /// </summary>
    public GameObject explosion;
    public GameObject texturaENERGIA;
    public GameObject ui_30point;
    // Use this for initialization
    void Start () {

    }


    void Update () {

    }
    /// <summary>
    /// Each match below follows the same pattern: add points, spawn effects, then destroy the
    /// entering object.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collision) {
        AudioSource sonidoexplosion= GameObject.Find("AUIDIODESTRUIRCOSAS").GetComponent<AudioSource>();
        if (collision.gameObject.name==objecto1) {
            sonidoexplosion.Play();
            // objecto1, 2, 5 and 9 and tag objecto13 give 30 points. objecto3, 4, 7, 8, 10 and 11
            // and tag objecto12 give 5. ui_30point is spawned in both cases.
            Score.score += 30;
            // Effects appear at this object's position, not at the position of the object that was
            // hit.
            Instantiate(explosion, transform.position, Quaternion.identity);
            if(ui_30point!=null){
                Instantiate(ui_30point,transform.position,Quaternion.identity);
            }
            if(texturaENERGIA!=null){
                Instantiate(texturaENERGIA,transform.position,Quaternion.identity);
            }
            Destroy(collision.gameObject);
        }
        if (collision.gameObject.name==objecto2) {
            sonidoexplosion.Play();
            Score.score += 30;
            Instantiate(explosion, transform.position, Quaternion.identity);
            if(texturaENERGIA!=null){
                Instantiate(texturaENERGIA,transform.position,Quaternion.identity);
            }
            if(ui_30point!=null){
                Instantiate(ui_30point,transform.position,Quaternion.identity);
            }
            Destroy(collision.gameObject);
        }
        if (collision.gameObject.name==objecto3) {
            sonidoexplosion.Play();
            Score.score += 5;
            Instantiate(explosion, transform.position, Quaternion.identity);
            if(texturaENERGIA!=null){
                Instantiate(texturaENERGIA,transform.position,Quaternion.identity);
            }

            if(ui_30point!=null){
                Instantiate(ui_30point,transform.position,Quaternion.identity);
            }
            Destroy(collision.gameObject);
        }
        if (collision.gameObject.name==objecto4) {
            sonidoexplosion.Play();
            Score.score += 5;
            Instantiate(explosion, transform.position, Quaternion.identity);
            if(texturaENERGIA!=null){
                Instantiate(texturaENERGIA,transform.position,Quaternion.identity);
            }
            if(ui_30point!=null){
                Instantiate(ui_30point,transform.position,Quaternion.identity);
            }
            Destroy(collision.gameObject);
        }
        if (collision.gameObject.name==objecto5) {
            sonidoexplosion.Play();
            Score.score += 30;
            Instantiate(explosion, transform.position, Quaternion.identity);
             if(texturaENERGIA!=null){
                Instantiate(texturaENERGIA,transform.position,Quaternion.identity);
             }
            if(ui_30point!=null){
                Instantiate(ui_30point,transform.position,Quaternion.identity);
            }
            Destroy(collision.gameObject);
        }
        // objecto7 plays the sound and gives 5 points, but it spawns no explosion and no energy
        // texture.
        if (collision.gameObject.name==objecto7) {
            Score.score += 5;
            sonidoexplosion.Play();
            if(ui_30point!=null){
                Instantiate(ui_30point,transform.position,Quaternion.identity);
            }
            Destroy(collision.gameObject);
        }
        if (collision.gameObject.name==objecto8) {
            Score.score += 5;
            sonidoexplosion.Play();
            Instantiate(explosion, transform.position, Quaternion.identity);
             if(texturaENERGIA!=null){
                Instantiate(texturaENERGIA,transform.position,Quaternion.identity);
             }
            if(ui_30point!=null){
                Instantiate(ui_30point,transform.position,Quaternion.identity);
            }
            Destroy(collision.gameObject);
        }
        if (collision.gameObject.name==objecto9) {
            Score.score += 30;
            sonidoexplosion.Play();
            Instantiate(explosion, transform.position, Quaternion.identity);
            if(texturaENERGIA!=null){
                Instantiate(texturaENERGIA,transform.position,Quaternion.identity);
            }
            if(ui_30point!=null){
                Instantiate(ui_30point,transform.position,Quaternion.identity);
            }
            Destroy(collision.gameObject);
        }
        if (collision.gameObject.name==objecto10) {
            Score.score += 5;
            sonidoexplosion.Play();
            Instantiate(explosion, transform.position, Quaternion.identity);
            if(texturaENERGIA!=null){
                Instantiate(texturaENERGIA,transform.position,Quaternion.identity);
            }
            if(ui_30point!=null){
                Instantiate(ui_30point,transform.position,Quaternion.identity);
            }
            Destroy(collision.gameObject);
        }
        // The objecto11 branch and both tag branches play no sound.
        if (collision.gameObject.name==objecto11) {
            Score.score += 5;

            Instantiate(explosion, transform.position, Quaternion.identity);
            if(texturaENERGIA!=null){
                Instantiate(texturaENERGIA,transform.position,Quaternion.identity);
            }
            if(ui_30point!=null){
                Instantiate(ui_30point,transform.position,Quaternion.identity);
            }
            Destroy(collision.gameObject);
        }
        if(collision.gameObject.tag==objecto12){

            Score.score += 5;

            Instantiate(explosion, transform.position, Quaternion.identity);
            if(texturaENERGIA!=null){
                Instantiate(texturaENERGIA,transform.position,Quaternion.identity);
            }
            if(ui_30point!=null){
                Instantiate(ui_30point,transform.position,Quaternion.identity);
            }
            Destroy(collision.gameObject);
        }
        if(collision.gameObject.tag==objecto13){

            Score.score += 30;

            Instantiate(explosion, transform.position, Quaternion.identity);
            if(texturaENERGIA!=null){
                Instantiate(texturaENERGIA,transform.position,Quaternion.identity);
            }
            if(ui_30point!=null){
                Instantiate(ui_30point,transform.position,Quaternion.identity);
            }
            Destroy(collision.gameObject);
        }
    }
}
