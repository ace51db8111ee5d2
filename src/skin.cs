/*
 * Tracks which of eight skins is selected, using the presence of one PlayerPrefs key per skin as
 * the marker. Each select method writes its own key, deletes the other seven and shows only its
 * own On object, so after any of them exactly one marker is left. Update reads the markers every
 * frame and switches on the matching object. It only switches objects on, apart from
 * ClassicSkinOn, so hiding the others is left to the select methods. Selecting a skin reads no
 * coin or purchase key.
 */
using UnityEngine;

public class skin : MonoBehaviour
{
    public int classic;
    public int testtskin;
    public int smileskin;
    public int rgbskin;
    public int pacmans;
    public int footbool;
    public int basketbool;
    public int sunskin;

    public GameObject TestSkinOn;
    public GameObject ClassicSkinOn;
    public GameObject SmileSkinOn;
    public GameObject RgbSkinOn;
    public GameObject PacmanSkinOn;
    public GameObject FootSkinOn;
    public GameObject BasketSkinOn;
    public GameObject SunSkinOn;

    void Update()
    {
        // With no marker at all, such as on a fresh install or after ui.del, none of these blocks
        // runs and each On object keeps its scene state.
        if(PlayerPrefs.HasKey ("classic"))
        {
            classic = PlayerPrefs.GetInt("classic");
            ClassicSkinOn.SetActive(true);
            
        }
        // Each non-classic marker also hides ClassicSkinOn. Classic is checked first, so a
        // non-classic marker wins if both exist. Example: with "sunskin" stored, SunSkinOn is
        // shown and ClassicSkinOn hidden every frame.
        if(PlayerPrefs.HasKey ("testtskin"))
        {
            testtskin = PlayerPrefs.GetInt("testtskin");
            TestSkinOn.SetActive(true);
            ClassicSkinOn.SetActive(false);
            
        }
         if(PlayerPrefs.HasKey ("smileskin"))
        {
            smileskin = PlayerPrefs.GetInt("smileskin");
            SmileSkinOn.SetActive(true);
            ClassicSkinOn.SetActive(false);
            
        }
        if(PlayerPrefs.HasKey ("rgbskin"))
        {
            rgbskin = PlayerPrefs.GetInt("rgbskin");
            RgbSkinOn.SetActive(true);
            ClassicSkinOn.SetActive(false);
            
        }
        if(PlayerPrefs.HasKey ("pacmans"))
        {
            pacmans = PlayerPrefs.GetInt("pacmans");
            PacmanSkinOn.SetActive(true);
            ClassicSkinOn.SetActive(false);
            
        }
        if(PlayerPrefs.HasKey ("footbool"))
        {
            footbool = PlayerPrefs.GetInt("footbool");
            FootSkinOn.SetActive(true);
            ClassicSkinOn.SetActive(false);
            
        }
        if(PlayerPrefs.HasKey ("basketbool"))
        {
            basketbool = PlayerPrefs.GetInt("basketbool");
            BasketSkinOn.SetActive(true);
            ClassicSkinOn.SetActive(false);
            
        }
        if(PlayerPrefs.HasKey ("sunskin"))
        {
            sunskin = PlayerPrefs.GetInt("sunskin");
            SunSkinOn.SetActive(true);
            ClassicSkinOn.SetActive(false);
            
        }

    }

    /// <summary>
    /// Save runs before the DeleteKey calls. HasKey sees the deletions at once, but they are
    /// written to disk only by a later Save or when the application quits.
    /// </summary>
    public void skinclassic(){
        classic =1;
        PlayerPrefs.SetInt("classic",classic);
        PlayerPrefs.Save();
            ClassicSkinOn.SetActive(true);
            TestSkinOn.SetActive(false);
            SmileSkinOn.SetActive(false);
            RgbSkinOn.SetActive(false);
            PacmanSkinOn.SetActive(false);
            FootSkinOn.SetActive(false);
            BasketSkinOn.SetActive(false);
            SunSkinOn.SetActive(false);

         PlayerPrefs.DeleteKey("sunskin");
        PlayerPrefs.DeleteKey("basketbool");
       PlayerPrefs.DeleteKey("footbool");
        PlayerPrefs.DeleteKey("testtskin");
        PlayerPrefs.DeleteKey("smileskin");
        PlayerPrefs.DeleteKey("rgbskin");
        PlayerPrefs.DeleteKey("pacmans");
        
        
    }
    /// <summary>
    /// Example: called while "smileskin" is stored, this leaves only "testtskin", so the next
    /// Update shows TestSkinOn and hides ClassicSkinOn.
    /// </summary>
    public void skintest(){
        testtskin =1;
        PlayerPrefs.SetInt("testtskin",testtskin);
        PlayerPrefs.Save();
            TestSkinOn.SetActive(true);
            ClassicSkinOn.SetActive(false);
            SmileSkinOn.SetActive(false);
            RgbSkinOn.SetActive(false);
            PacmanSkinOn.SetActive(false);
            FootSkinOn.SetActive(false);
            BasketSkinOn.SetActive(false);
            SunSkinOn.SetActive(false);
        
        PlayerPrefs.DeleteKey("sunskin");
        PlayerPrefs.DeleteKey("basketbool");
       PlayerPrefs.DeleteKey("footbool");
        PlayerPrefs.DeleteKey("classic");
        PlayerPrefs.DeleteKey("smileskin");
        PlayerPrefs.DeleteKey("rgbskin");
        PlayerPrefs.DeleteKey("pacmans");
    }
    /// <summary>
    /// The list of deleted keys is different in each method: it is always the seven markers other
    /// than its own.
    /// </summary>
    public void skinsmile(){
        smileskin =1;
        PlayerPrefs.SetInt("smileskin",smileskin);
        PlayerPrefs.Save();
            TestSkinOn.SetActive(false);
            ClassicSkinOn.SetActive(false);
            SmileSkinOn.SetActive(true);
            RgbSkinOn.SetActive(false);
            PacmanSkinOn.SetActive(false);
            FootSkinOn.SetActive(false);
            BasketSkinOn.SetActive(false);
            SunSkinOn.SetActive(false);
        
         PlayerPrefs.DeleteKey("sunskin");
        PlayerPrefs.DeleteKey("basketbool");
       PlayerPrefs.DeleteKey("footbool");
        PlayerPrefs.DeleteKey("classic");
        PlayerPrefs.DeleteKey("testtskin");
        PlayerPrefs.DeleteKey("rgbskin");
        PlayerPrefs.DeleteKey("pacmans");
    }
    /// <summary>
    /// Adding a skin means adding its key to every method's delete list, adding a line to every
    /// method's show/hide block and adding a block to Update; otherwise two markers could stay set
    /// together.
    /// </summary>
    public void rgbbbbbskin(){
        rgbskin =1;
        PlayerPrefs.SetInt("rgbskin",rgbskin);
        PlayerPrefs.Save();
            TestSkinOn.SetActive(false);
            ClassicSkinOn.SetActive(false);
            SmileSkinOn.SetActive(false);
            RgbSkinOn.SetActive(true);
            PacmanSkinOn.SetActive(false);
            FootSkinOn.SetActive(false);
            BasketSkinOn.SetActive(false);
            SunSkinOn.SetActive(false);
        
         PlayerPrefs.DeleteKey("sunskin");
        PlayerPrefs.DeleteKey("basketbool");
       PlayerPrefs.DeleteKey("footbool");
        PlayerPrefs.DeleteKey("classic");
        PlayerPrefs.DeleteKey("testtskin");
        PlayerPrefs.DeleteKey("smileskin");
        PlayerPrefs.DeleteKey("pacmans");
    }
    /// <summary>
    /// The "pacmans" marker is a separate key from the "pacmann" ownership key set in coins.
    /// </summary>
    public void pacmanss(){
        pacmans =1;
        PlayerPrefs.SetInt("pacmans",pacmans);
        PlayerPrefs.Save();
            PacmanSkinOn.SetActive(true);
            TestSkinOn.SetActive(false);
            ClassicSkinOn.SetActive(false);
            SmileSkinOn.SetActive(false);
            RgbSkinOn.SetActive(false);
            FootSkinOn.SetActive(false);
            BasketSkinOn.SetActive(false);
            SunSkinOn.SetActive(false);
        
        PlayerPrefs.DeleteKey("sunskin");
        PlayerPrefs.DeleteKey("basketbool");
       PlayerPrefs.DeleteKey("footbool");
        PlayerPrefs.DeleteKey("classic");
        PlayerPrefs.DeleteKey("testtskin");
        PlayerPrefs.DeleteKey("smileskin");
        PlayerPrefs.DeleteKey("rgbskin");
    }

    /// <summary>
    /// The "footbool" marker is a separate key from the "football" ownership key set in coins.
    /// </summary>
    public void footskin(){
        footbool =1;
        PlayerPrefs.SetInt("footbool",footbool);
        PlayerPrefs.Save();
            PacmanSkinOn.SetActive(false);
            TestSkinOn.SetActive(false);
            ClassicSkinOn.SetActive(false);
            SmileSkinOn.SetActive(false);
            RgbSkinOn.SetActive(false);
            FootSkinOn.SetActive(true);
            BasketSkinOn.SetActive(false);
            SunSkinOn.SetActive(false);
        
        PlayerPrefs.DeleteKey("sunskin");
        PlayerPrefs.DeleteKey("basketbool");
        PlayerPrefs.DeleteKey("classic");
        PlayerPrefs.DeleteKey("testtskin");
        PlayerPrefs.DeleteKey("smileskin");
        PlayerPrefs.DeleteKey("rgbskin");
        PlayerPrefs.DeleteKey("pacmans");
    }

    /// <summary>
    /// The "basketbool" marker is a separate key from the "basketbuy" ownership key set in coins.
    /// </summary>
    public void basketboolskin(){
        basketbool =1;
        PlayerPrefs.SetInt("basketbool",basketbool);
        PlayerPrefs.Save();
            PacmanSkinOn.SetActive(false);
            TestSkinOn.SetActive(false);
            ClassicSkinOn.SetActive(false);
            SmileSkinOn.SetActive(false);
            RgbSkinOn.SetActive(false);
            FootSkinOn.SetActive(false);
            BasketSkinOn.SetActive(true);
            SunSkinOn.SetActive(false);
        
        PlayerPrefs.DeleteKey("sunskin");
        PlayerPrefs.DeleteKey("classic");
        PlayerPrefs.DeleteKey("testtskin");
        PlayerPrefs.DeleteKey("smileskin");
        PlayerPrefs.DeleteKey("rgbskin");
        PlayerPrefs.DeleteKey("pacmans");
        PlayerPrefs.DeleteKey("footbool");
    }

    /// <summary>
    /// The "sunskin" marker is a separate key from the "sun" key that coins.sungift writes.
    /// </summary>
    public void sunskintop(){
        sunskin =1;
        PlayerPrefs.SetInt("sunskin",sunskin);
        PlayerPrefs.Save();
            PacmanSkinOn.SetActive(false);
            TestSkinOn.SetActive(false);
            ClassicSkinOn.SetActive(false);
            SmileSkinOn.SetActive(false);
            RgbSkinOn.SetActive(false);
            FootSkinOn.SetActive(false);
            BasketSkinOn.SetActive(false);
            SunSkinOn.SetActive(true);
        
        PlayerPrefs.DeleteKey("classic");
        PlayerPrefs.DeleteKey("testtskin");
        PlayerPrefs.DeleteKey("smileskin");
        PlayerPrefs.DeleteKey("rgbskin");
        PlayerPrefs.DeleteKey("pacmans");
        PlayerPrefs.DeleteKey("footbool");
        PlayerPrefs.DeleteKey("basketbool");
    }


}
