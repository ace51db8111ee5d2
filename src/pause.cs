/*
 * Pause menu: pausee shows the panel, hides three HUD objects, freezes time and mutes all audio;
 * continiue undoes each of those steps.
 */
using UnityEngine;

using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class pause : MonoBehaviour
{
    
    public GameObject panel;
    public GameObject PauseHudOne;
    public GameObject PauseHudTwo;
    public GameObject PauseHudThree;

    public void pausee(){
        panel.SetActive(true);
        PauseHudOne.SetActive(false);
        PauseHudTwo.SetActive(false);
        PauseHudThree.SetActive(false);
        Time.timeScale =0f;
       
        AudioListener.volume =0;
    }
     public void continiue(){
        panel.SetActive(false);
        PauseHudOne.SetActive(true);
        PauseHudTwo.SetActive(true);
         PauseHudThree.SetActive(true);
        Time.timeScale =1f;
        
        AudioListener.volume =1;
    }
    
    /// <summary>
    /// timeScale and AudioListener.volume are global and carry over into a loaded scene, so both
    /// are reset before loading scene 0; otherwise the menu would start frozen and silent.
    /// </summary>
    public void menu(){
        Time.timeScale =1f;
        
        AudioListener.volume =1;
        SceneManager.LoadScene(0);
    }
}
