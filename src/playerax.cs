/*
 * Pushes the body sideways from button input: Left, Right and stop set move to -1, 1 or 0, and
 * FixedUpdate applies a force of move times speed on each physics step.
 */
using UnityEngine;

public class playerax : MonoBehaviour
{
    public float speed;
    private Rigidbody2D rb;
    private float move;

    void Start()
    {

        rb = GetComponent<Rigidbody2D> ();

    }

        void FixedUpdate()
        {
            Vector3 movement = new Vector3 (move,0,0);
           // Force keeps adding up while a direction is held. After stop, no new force is applied,
           // but the body keeps its current velocity.
           rb.AddForce (movement * speed);
           
        }

        public void Left(){
            move = -1;
            
        }
    
        public void Right(){
        move = 1;

    }

    public void stop(){
        move = 0;
    }
}
