/*
 * Removes this object when a collider tagged "Player" enters its trigger; nothing is counted.
 */
using UnityEngine;

public class eatloop : MonoBehaviour
{
    
    
    void OnTriggerEnter2D(Collider2D other){
        if(other.tag == "Player"){
        Destroy(gameObject);
        }
       
    }
    
}
