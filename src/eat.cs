/*
 * Apple pickup: when a collider tagged "Player" enters, this object removes itself and adds one to
 * the stored apple count.
 */
using UnityEngine;

public class eat : MonoBehaviour
{
    public int apples;

    void Update()
    {
        // Keeps the local count in step with storage.
        if(PlayerPrefs.HasKey ("apples"))
        {
            apples = PlayerPrefs.GetInt("apples");
          
            
        }
    }
    
    void OnTriggerEnter2D(Collider2D other){
        if(other.tag == "Player"){
        // Destroy only takes effect at the end of the frame, so the lines below still run.
        Destroy(gameObject);
        
        // Reads from storage rather than the field, so each apple taken in the same frame adds
        // one; with no key yet, GetInt gives 0, so the first apple stores 1.
        apples = PlayerPrefs.GetInt("apples") + 1;
        PlayerPrefs.SetInt("apples", apples);
        PlayerPrefs.Save();
        }
       
    }
    
}
