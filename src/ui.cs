/*
 * Scene navigation and settings: loads scenes 1 to 3 by build index, quits the application, wipes
 * all PlayerPrefs and asks for 144 frames per second every frame.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class ui : MonoBehaviour
{
    void Update(){
        Application.targetFrameRate = 144;
    }
 
 
	
 public void restart(){
 // timeScale is global and is not reset by a scene load, so setting it to 1 here undoes the freeze
 // from eatplayer or pause. The loaded scene only takes over on the next frame, so the order of
 // these two lines doesn't matter.
 SceneManager.LoadScene(1);
 Time.timeScale = 1f;
    }
    
    public void restarthard(){
 SceneManager.LoadScene(2);
 Time.timeScale = 1f;
    }

    public void restarteasy(){
 SceneManager.LoadScene(3);
 Time.timeScale = 1f;
    }
    
    
    public void Exit()
    {
        Application.Quit();
    }

    /// <summary>
    /// Unlike restart, these loaders leave timeScale as it is.
    /// </summary>
    public void classicnormal(){
        SceneManager.LoadScene(1);
    }
     public void classichard(){
        SceneManager.LoadScene(2);
    }
     public void classiceasy(){
        SceneManager.LoadScene(3);
    }
    /// <summary>
    /// Removes every stored key: coins, apples, purchases, skin and sensitivity markers, and
    /// "tutor".
    /// </summary>
    public void del(){
        PlayerPrefs.DeleteAll();
    }
}
