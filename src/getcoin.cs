/*
 * Coin pickup: contact with a "Player" collider adds one to the stored "coinss" and destroys the
 * coin; contact with "Finish" destroys it with no reward.
 */
using UnityEngine;

public class getcoin : MonoBehaviour
{
    private int coinss;

    void Update()
    {
        if(PlayerPrefs.HasKey ("coinss"))
        {
            coinss = PlayerPrefs.GetInt("coinss");
        }
    }
        
        void OnTriggerEnter2D(Collider2D other){
            if(other.tag == "Player"){
                // Reads fresh from storage and adds one, so several coins taken together each
                // count; with no key yet, GetInt gives 0.
                coinss = PlayerPrefs.GetInt("coinss") + 1;
                PlayerPrefs.SetInt("coinss", coinss);
                PlayerPrefs.Save();
            Destroy(gameObject);
        }

        if(other.tag == "Finish"){
            Destroy(gameObject);
        }
    }
}
