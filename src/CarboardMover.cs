/*
 * Keeps this object trailing the Player-tagged object: each physics step it sits 5 units behind
 * and 1.5 units above the player.
 */
using UnityEngine;

public class CarboardMover : MonoBehaviour
{
    private Transform m_tsfPlayer;
    
    // Start is called before the first frame update
    void Start()
    {
        m_tsfPlayer = GameObject.FindWithTag("Player").GetComponent<Transform>();
    }

    void FixedUpdate()
    {
        transform.position = m_tsfPlayer.position - m_tsfPlayer.forward * 5.0f;
        Vector3 vCameraup = new Vector3(0, 1.5f, 0);
        transform.position += vCameraup;
        // Rotation is added per step, so it follows the player's heading only while both receive
        // the same turns.
        transform.Rotate(0, GameObject.FindWithTag("Player").GetComponent<PlayerController>().GetTurn(), 0);
    }
   
}
