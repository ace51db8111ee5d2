/*
 * Runs the shop: the coin balance, the apple count and ownership of seven items, all kept in
 * PlayerPrefs. Update copies the stored values into fields every frame and switches each owned
 * item's On and Off objects. The buy methods spend from the field, then save both the new balance
 * and an ownership key. An item counts as owned when its key exists, so once bought, Update keeps
 * showing it as owned.
 */
using UnityEngine;
using UnityEngine.UI;

public class coins : MonoBehaviour
{
    public int coinss;
    public int testt;
    public int smile;
    public int pacmann;
    public int rgb;
    public int apples;
    public int football;
    public int basketbuy;
    public int sun;

    public Text textmy;
    
    public GameObject TestItemOn;
    public GameObject TestItemOff;
    public GameObject SmileItemOn;
    public GameObject SmileItemOff;
    public GameObject RgbItemOn;
    public GameObject RgbItemOff;
    public GameObject PacmanItemOn;
    public GameObject PacmanItemOff;
    public GameObject FootballItemOn;
    public GameObject FootballItemOff;
    public GameObject BasketItemOn;
    public GameObject BasketItemOff;
    public GameObject SunItemOn;
    public GameObject SunItemOff;

    void Update()
    {
        // If "coinss" has never been written, coinss keeps its Inspector value and the label is
        // not touched.
        if(PlayerPrefs.HasKey ("coinss"))
        {
            coinss = PlayerPrefs.GetInt("coinss");
            textmy.text = coinss.ToString();
            
        }
        // Apples are read here so that coin1 and coin10 test against the stored count.
        if(PlayerPrefs.HasKey ("apples"))
        {
            apples = PlayerPrefs.GetInt("apples");
            
        }
        if(PlayerPrefs.HasKey ("testt"))
        {
            testt = PlayerPrefs.GetInt("testt");
            TestItemOn.SetActive(true);
            TestItemOff.SetActive(false);
        }
        if(PlayerPrefs.HasKey ("smile"))
        {
            smile = PlayerPrefs.GetInt("smile");
            SmileItemOn.SetActive(true);
            SmileItemOff.SetActive(false);
        }
        if(PlayerPrefs.HasKey ("rgb"))
        {
            rgb = PlayerPrefs.GetInt("rgb");
            RgbItemOn.SetActive(true);
            RgbItemOff.SetActive(false);
        }
        if(PlayerPrefs.HasKey ("pacmann"))
        {
            pacmann = PlayerPrefs.GetInt("pacmann");
            PacmanItemOn.SetActive(true);
            PacmanItemOff.SetActive(false);
        }
        if(PlayerPrefs.HasKey ("football"))
        {
            football = PlayerPrefs.GetInt("football");
            FootballItemOn.SetActive(true);
            FootballItemOff.SetActive(false);
        }
        if(PlayerPrefs.HasKey ("basketbuy"))
        {
            basketbuy = PlayerPrefs.GetInt("basketbuy");
            BasketItemOn.SetActive(true);
            BasketItemOff.SetActive(false);
        }
        if(PlayerPrefs.HasKey ("sun"))
        {
            sun = PlayerPrefs.GetInt("sun");
            SunItemOn.SetActive(true);
            SunItemOff.SetActive(false);
        }



    }
    
   
    /// <summary>
    /// Spends the field that Update refreshed from storage this frame; "&gt; 29" means at least 30.
    /// Example: with 35 coins it leaves 5 and stores "testt". Below 30, nothing changes.
    /// </summary>
    public void buytest(){


       if(coinss > 29){
        coinss = coinss - 30;
        PlayerPrefs.SetInt("coinss", coinss);
        PlayerPrefs.Save();
        TestItemOn.SetActive(true);
         TestItemOff.SetActive(false);

        testt =1;
        PlayerPrefs.SetInt("testt", testt);
        PlayerPrefs.Save();
        
    }
   }

   /// <summary>
   /// Same check-then-spend steps as buytest, at 70 coins. Calling it again after buying takes
   /// another 70, since ownership is not checked here.
   /// </summary>
   public void buysmile(){


       if(coinss > 69){
        coinss = coinss - 70;
        PlayerPrefs.SetInt("coinss", coinss);
        PlayerPrefs.Save();
        SmileItemOn.SetActive(true);
         SmileItemOff.SetActive(false);

        smile =1;
        PlayerPrefs.SetInt("smile", smile);
        PlayerPrefs.Save();
        
    }
   }

   public void buyrgb(){


       // The remaining prices follow the same pattern: 200 here, 240 for pacman, and 120 each for
       // football and basket.
       if(coinss > 199){
        coinss = coinss - 200;
        PlayerPrefs.SetInt("coinss", coinss);
        PlayerPrefs.Save();
        RgbItemOn.SetActive(true);
         RgbItemOff.SetActive(false);

        rgb =1;
        PlayerPrefs.SetInt("rgb", rgb);
        PlayerPrefs.Save();
        
    }
   }

   public void pacman(){


       if(coinss > 239){
        coinss = coinss - 240;
        PlayerPrefs.SetInt("coinss", coinss);
        PlayerPrefs.Save();
        PacmanItemOn.SetActive(true);
         PacmanItemOff.SetActive(false);

        pacmann =1;
        PlayerPrefs.SetInt("pacmann", pacmann);
        PlayerPrefs.Save();
        
    }
   }

   public void footballlll(){


       if(coinss > 119){
        coinss = coinss - 120;
        PlayerPrefs.SetInt("coinss", coinss);
        PlayerPrefs.Save();
        FootballItemOn.SetActive(true);
         FootballItemOff.SetActive(false);

        football =1;
        PlayerPrefs.SetInt("football", football);
        PlayerPrefs.Save();
        
    }
   }
   public void buybasket(){


       if(coinss > 119){
        coinss = coinss - 120;
        PlayerPrefs.SetInt("coinss", coinss);
        PlayerPrefs.Save();
        BasketItemOn.SetActive(true);
         BasketItemOff.SetActive(false);

        basketbuy =1;
        PlayerPrefs.SetInt("basketbuy", basketbuy);
        PlayerPrefs.Save();
        
    }
   }
      

        /// <summary>
        /// This item is free and has no condition; each call just writes the "sun" key and shows
        /// the item as owned.
        /// </summary>
        public void sungift(){


        SunItemOn.SetActive(true);
         SunItemOff.SetActive(false);

        sun =1;
        PlayerPrefs.SetInt("sun", sun);
        PlayerPrefs.Save();
        

   }

   /// <summary>
   /// Trades 10 apples for 1 coin and needs at least 10 apples. Example: 25 apples and 3 coins
   /// become 15 apples and 4 coins.
   /// </summary>
   public void coin1(){
    if(apples > 9){
    apples = apples - 10;
    PlayerPrefs.SetInt("apples", apples);
        PlayerPrefs.Save();
        
        // coinss is the field that Update refreshed; if "coinss" was never stored, this adds to
        // the Inspector value.
        coinss=coinss + 1;
        PlayerPrefs.SetInt("coinss", coinss);
        PlayerPrefs.Save();
   }
}

/// <summary>
/// The same rate as coin1, in bulk: 100 apples for 10 coins. With 150 apples, 50 are left.
/// </summary>
public void coin10(){
    if(apples > 99){
    apples = apples - 100;
    PlayerPrefs.SetInt("apples", apples);
        PlayerPrefs.Save();
        
        coinss=coinss + 10;
        PlayerPrefs.SetInt("coinss", coinss);
        PlayerPrefs.Save();
   }
}

}
