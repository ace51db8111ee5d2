/*
 * Sets the player's horizontal velocity from device tilt, scaled by one of three fixed
 * multipliers. SetLowSensitivity, seredn and SetHighSensitivity each store a marker key ("min",
 * "sered" or "max"), delete the other two and switch the three indicator objects. FixedUpdate
 * checks on every physics step which marker exists and applies its multiplier. The markers live in
 * PlayerPrefs, so the choice survives a restart.
 */
using UnityEngine;

public class axilirom:MonoBehaviour

{
    public static axilirom instance;
    private float horizontal;
    public Rigidbody2D DoodleRigid;
    public float axiliromsensor= 10f;

    public GameObject LowModeObject;
    public GameObject MediumModeObject;
    public GameObject HighModeObject;
    public GameObject TutorialObject;
    void Start()
    {
        // Only the first instance to run Start claims the static reference; later instances leave
        // it unchanged.
        if (instance == null) {
            instance = this;
                       
        }
    }

    public void SetLowSensitivity() {
        axiliromsensor = 10;
        PlayerPrefs.SetFloat("min", axiliromsensor);
PlayerPrefs.Save();
        
         LowModeObject.SetActive(true);
         MediumModeObject.SetActive(false);
        HighModeObject.SetActive(false);

        PlayerPrefs.DeleteKey("max");
        PlayerPrefs.DeleteKey("sered");
    }
    
    /// <summary>
    /// This also stores "tutor", which makes FixedUpdate hide TutorialObject from then on; nothing
    /// in this class removes that key.
    /// </summary>
    public void seredn() {
        axiliromsensor = 20;
        PlayerPrefs.SetFloat("sered", axiliromsensor);
PlayerPrefs.Save();
        
        PlayerPrefs.SetFloat("tutor", axiliromsensor);
PlayerPrefs.Save();
        
         LowModeObject.SetActive(false);
         MediumModeObject.SetActive(true);
        HighModeObject.SetActive(false);

        PlayerPrefs.DeleteKey("max");
        PlayerPrefs.DeleteKey("min");
    }
    
    public void SetHighSensitivity() {
        axiliromsensor = 30;
        PlayerPrefs.SetFloat("max", axiliromsensor);
PlayerPrefs.Save();
        
         LowModeObject.SetActive(false);
         MediumModeObject.SetActive(false);
        HighModeObject.SetActive(true);

        PlayerPrefs.DeleteKey("min");
        PlayerPrefs.DeleteKey("sered");
    }

    void FixedUpdate()
    {
        // horizontal is filled only on Android and is not read anywhere.
        if(Application.platform == RuntimePlatform.Android)
        {
            horizontal = Input.acceleration.x ;
         
           
        }

         // Only the presence of a key is read: the stored float is ignored and the multiplier is
         // hard-coded. Example: a tilt reading x of 0.5 under "sered" gives an x velocity of 10,
         // and y velocity is kept. If more than one marker existed, the later block would win (max
         // over sered over min); if none exists, this script leaves the velocity alone.
         if(PlayerPrefs.HasKey("min")) 
        {
            LowModeObject.SetActive(true);
            DoodleRigid.velocity = new Vector2(Input.acceleration.x * 10 , DoodleRigid.velocity.y);
        }
         if(PlayerPrefs.HasKey("sered")) 
        {
            DoodleRigid.velocity = new Vector2(Input.acceleration.x * 20, DoodleRigid.velocity.y);
            LowModeObject.SetActive(false);
            MediumModeObject.SetActive(true);
        }
         if(PlayerPrefs.HasKey("max")) 
        {
            DoodleRigid.velocity = new Vector2(Input.acceleration.x * 30, DoodleRigid.velocity.y);
            LowModeObject.SetActive(false);
            HighModeObject.SetActive(true);
        }
        if(PlayerPrefs.HasKey("tutor")) 
        {
            TutorialObject.SetActive(false);
        }
        

    }
    
    
}
