// Stand-in for CameraFollow from the engine maker's 2D sample: each frame the object moves to the
// x and y of the object tagged "Player", if there is one.
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    void Update()
    {
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player == null) return;
        Vector3 target = player.transform.position;
        transform.position = new Vector3(target.x, target.y, transform.position.z);
    }
}
