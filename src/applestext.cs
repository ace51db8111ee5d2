/*
 * Writes the stored apple count into textmytttt every frame; until the "apples" key exists, the
 * text keeps whatever it already shows.
 */
using UnityEngine.UI;
using UnityEngine;


public class applestext : MonoBehaviour
{
   
    public int apples;

    public Text textmytttt;

    void Update()
    {
        if(PlayerPrefs.HasKey ("apples"))
        {
            apples = PlayerPrefs.GetInt("apples");
            textmytttt.text = apples.ToString();
            
        }
    }
}
