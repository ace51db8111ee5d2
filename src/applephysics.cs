using UnityEngine;

public class applephysics : MonoBehaviour
{
    public Vector2 direction;
    public float speed;

    // Start is called before the first frame update
    void Start()
    {
          
    }

    void FixedUpdate()
    {
          // Moves by a fixed distance per physics step, so the fall rate depends on the fixed
          // timestep and not on frame rate; a zero direction gives no movement.
          transform.Translate(direction.normalized * speed);       
    }

}
