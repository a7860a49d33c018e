/*
 * Drives the player by device tilt once SetMovableTrue has been called. Forward tilt changes a
 * speed clamped between 0 and 10, and the body moves along its forward direction at that speed.
 * Sideways tilt turns the body, and engine volume follows speed. GetTurn exposes the last per-step
 * turn, which CarboardMover copies.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    private Rigidbody m_rb;

    private Vector3 m_vMovement;
    private float m_fMaxSpeed;
    private float m_fMaxBackSpeed;
    private float m_fSpeed;
    private float m_fMoveVariation;

    private float m_fTurnSpeed;
    private float m_fTurn;
    
    private bool m_bMovable; //para esperar que pulse el boton de jugar

    public void SetMovableTrue()
    {
        m_bMovable = true;
    }

    private AudioSource asEngine;
    void Awake()
    {
        m_rb = GetComponent<Rigidbody>();
        m_vMovement = new Vector3(0, 0, 0);
        m_fMaxSpeed = 10;
        m_fMaxBackSpeed = 0;
        m_fSpeed = 0;
        m_fMoveVariation = 0;
        m_fTurn = 0;
        m_fTurnSpeed = 50.0f;

        asEngine = GetComponent<AudioSource>();
        // The engine sound starts looping silently here, so FixedUpdate only has to raise its
        // volume.
        asEngine.volume = 0;
        asEngine.Play();


    }

    public float GetTurn()
    {
        return m_fTurn;
    }

    void Update()
    {
        //para salir
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }

    void FixedUpdate()
    {
        if (m_bMovable)
        {
            // Lying flat (z = 0) still accelerates by 0.3 per second each second; z below -0.3
            // slows down.
            m_fMoveVariation = Input.acceleration.z + 0.3f;
            m_fSpeed += m_fMoveVariation * Time.deltaTime;
        
            if(m_fSpeed > m_fMaxSpeed)
            {
                m_fSpeed = m_fMaxSpeed;
            }
            else if(m_fSpeed < m_fMaxBackSpeed)
            {
                // With a back limit of 0 the player can stop but never reverse.
                m_fSpeed = m_fMaxBackSpeed;
            }

            m_vMovement = transform.forward * m_fSpeed * Time.deltaTime;

            m_rb.position += m_vMovement;


        
            m_fTurn = Input.acceleration.x * m_fTurnSpeed * Time.deltaTime;
            transform.Rotate(0, m_fTurn, 0);


            // Full speed 10 gives volume 1.0, and standing still gives 0.
            asEngine.volume = m_fSpeed * 0.1f;

        }

    }
}
