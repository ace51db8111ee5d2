/*
 * Copies the stored coin balance into textmy every frame once "coinss" exists, so the label
 * follows changes made by any other script.
 */
using UnityEngine.UI;
using UnityEngine;


public class coinstext : MonoBehaviour
{
    private int coinss;

    public Text textmy;

    void Update()
    {
        if(PlayerPrefs.HasKey ("coinss"))
        {
            coinss = PlayerPrefs.GetInt("coinss");
            textmy.text = coinss.ToString();
            
        }
    }
}
