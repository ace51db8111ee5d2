/*
 * When a collider tagged "Finish" enters this trigger, shows Panel, hides the three HUD objects
 * and stops game time by setting timeScale to 0. ui's restart methods set it back to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class eatplayer : MonoBehaviour
{
    public GameObject Panel;
    public GameObject HudElementOne;
    public GameObject HudElementTwo;
    public GameObject HudElementThree;
    
        void OnTriggerEnter2D(Collider2D other){
            if(other.tag == "Finish"){
            Panel.SetActive(true);
            Time.timeScale =0f;

            HudElementOne.SetActive(false);
            HudElementTwo.SetActive(false);
            HudElementThree.SetActive(false);

            }
    }
}
