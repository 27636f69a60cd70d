/*
 * Runs the shop for three skills: buying them with coins, choosing the one in use, tinting their
 * panels, and playing preview videos while the menu music is paused. Coins, bought flags and use
 * flags live in fields and are written to PlayerPrefs on each change, with Save called after each
 * group of writes, and Start reads them back. A panel is red when the skill is not bought, green
 * when it is bought but not in use, and white when it is in use. RenkKontrol reapplies green and
 * white every frame in the Menu scene, while Start and the button handlers set colors once. Spawn
 * finds this component through the COIN tag and adds wave rewards to Coin.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SkillKontrol : MonoBehaviour
{
    public static SkillKontrol singleton = null;
    int deneme;
    public GameObject tiksesi;
    public int Coin;
    AudioSource anamenumuzik;
    public GameObject anamenumuz;
    AudioSource satınalses;
    AudioSource tiklases;
    public Text CoinText;
    public GameObject ayıpanel;
    public GameObject handpanel;
    public GameObject ammopanel;

    public GameObject handofgodPANEL;
    public GameObject ayıcıkPANEL;
    public GameObject ammoPANEL;

    /// <summary>
    /// Bought but not in use; alpha 216 leaves it slightly see-through.
    /// </summary>
    Color32 yesil = new Color32(32, 255, 000, 216);
    /// <summary>
    /// Skill currently in use.
    /// </summary>
    Color32 beyaz = new Color32(255, 255, 255, 255);
    /// <summary>
    /// Not bought; alpha 100 makes the tint mostly transparent.
    /// </summary>
    Color32 kirmizi = new Color32(255, 000, 000, 100);

    /// <summary>
    /// Captured once in Awake. Because the object is kept across loads, this stays the scene the
    /// instance woke in and does not follow later loads.
    /// </summary>
    Scene scene;
    private void Awake()
    {
       
        scene = SceneManager.GetActiveScene();
        // The newest instance becomes the singleton and is kept across scene loads. A menu loaded
        // again replaces the instance kept before, whose coin balance may be stale.
        if (singleton != null)
        {
            DestroyImmediate(singleton.gameObject);
        }
        if (singleton == null)
        {
            singleton = this;
            DontDestroyOnLoad(this.gameObject);
        }
        // Caps rendering at 60 frames per second for the whole application.
        Application.targetFrameRate = 60;

    }
    private void Start()
    {
        anamenumuzik = anamenumuz.GetComponent<AudioSource>();
        // GetInt returns 0 for a missing key, so a first run starts with no coins and nothing
        // bought or in use.
        Coin = PlayerPrefs.GetInt("Coin");
        ayıcıkAldı=PlayerPrefs.GetInt("AyıcıkAldı");
        ayıcıkKullan=PlayerPrefs.GetInt("AyıcıkKullan");
        handofgodAldı=PlayerPrefs.GetInt("handofgodAldı");
        handofgodKullan=PlayerPrefs.GetInt("handofgodKullan");
        // Unlike the keys above, the ammo keys fall back to the values the fields already hold
        // when the key is absent.
        ammoAldı = PlayerPrefs.GetInt("AmmoAldı", ammoAldı);
        ammoKullan = PlayerPrefs.GetInt("AmmoKullan", ammoKullan);
        // The purchase sound sits on the coin text object and the click sound on tiksesi.
        satınalses = CoinText.GetComponent<AudioSource>();
        tiklases = tiksesi.GetComponent<AudioSource>();
        // Only red is set here. Green and white come from RenkKontrol on the next Menu frame or
        // from the purchase and use handlers.
        if (ayıcıkAldı==0)
        {
            ayıcıkPANEL.GetComponent<Image>().color = kirmizi;
        }
        if (handofgodAldı==0)
        {
            handofgodPANEL.GetComponent<Image>().color = kirmizi;
        }
        if (ammoAldı==0)
        {
            ammoPANEL.GetComponent<Image>().color = kirmizi;
        }
        
        
        // A bought skill hides its price object and shows its use button.
        if (ayıcıkAldı == 1)
        {
            ayıcıkpara.SetActive(false);
            AyıcıkKullanButon.SetActive(true);
        }
        if (handofgodAldı == 1)
        {
            handofgodpara.SetActive(false);
            handofgodKullanButton.SetActive(true);
        }
        if (ammoAldı == 1)
        {
            ammopara.SetActive(false);
            ammoKullanButon.SetActive(true);
        }
    }
    private void Update()
    {

        

        // RenkKontrol runs only while the captured scene is named Menu, so panel colors are left
        // alone in other scenes.
        if (scene.name== "Menu")
        {
            RenkKontrol();
        }

    }
    public GameObject ayıcıkSatınal;
    public int ayıcıkAldı;
    public GameObject AyıcıkKullanButon;
public int ayıcıkKullan;
  
    public int ayıcıkfiyat;
    public GameObject ayıcıkpara;
    /// <summary>
    /// Buys only when Coin covers the price; otherwise nothing changes and no sound plays. Example:
    /// Coin 300 and price 250 leave 50, which is saved and shown. The bought flag and Coin are both
    /// written before the single Save call.
    /// </summary>
    public void AyıcıkAL()
    {
        if (Coin >=ayıcıkfiyat)
        {
            ayıcıkAldı = 1;
            ayıcıkSatınal.SetActive(false);
            AyıcıkKullanButon.SetActive(true);
            Coin -= ayıcıkfiyat;
            ayıcıkpara.SetActive(false);
            ayıcıkPANEL.GetComponent<Image>().color =yesil ;
            PlayerPrefs.SetInt("AyıcıkAldı", ayıcıkAldı);
            PlayerPrefs.SetInt("Coin", Coin);
            PlayerPrefs.Save();
            CoinText.text = Coin.ToString();
            satınalses.Play();
        }
    }
    /// <summary>
    /// Makes this skill the only one in use: the other two use flags are zeroed and all three are
    /// saved, so at most one flag reads 1 afterward. It does not check ayıcıkAldı. The other
    /// panels' green comes from RenkKontrol or from the hand check below.
    /// </summary>
    public void AyıcıkKullan()
    {
        tiklases.Play();

        ayıcıkKullan = 1;
        handofgodKullan = 0;
        ammoKullan = 0;
        ayıcıkPANEL.GetComponent<Image>().color = beyaz;
        if (handofgodKullan==0&&handofgodAldı==1)
        {
            handofgodPANEL.GetComponent<Image>().color = yesil;

        }
        PlayerPrefs.SetInt("AyıcıkKullan", ayıcıkKullan);
        PlayerPrefs.SetInt("handofgodKullan", handofgodKullan);
        PlayerPrefs.SetInt("AmmoKullan", ammoKullan);
        PlayerPrefs.Save();

    }
    public GameObject handofgodSatınal;
    public int handofgodAldı;
   
    public GameObject handofgodKullanButton;
 public   int handofgodKullan;
   public int handofgodfiyat;
    public GameObject handofgodpara;
    /// <summary>
    /// Same purchase flow as AyıcıkAL, using handofgodfiyat and the handofgodAldı key; nothing
    /// happens when Coin is short.
    /// </summary>
    public void handofgodAL()
    {
        
        if (Coin >= handofgodfiyat)
        {
            handofgodAldı = 1;
            handofgodSatınal.SetActive(false);
            handofgodKullanButton.SetActive(true);
            Coin -= handofgodfiyat;
            handofgodPANEL.GetComponent<Image>().color = yesil;
            handofgodpara.SetActive(false);
            PlayerPrefs.SetInt("handofgodAldı", handofgodAldı);
            PlayerPrefs.SetInt("Coin", Coin);
            PlayerPrefs.Save();
            CoinText.text = Coin.ToString();
            satınalses.Play();
        }
    }
    /// <summary>
    /// Unlike the other two use handlers, a second press while this skill is already in use does
    /// nothing, not even the click sound. Otherwise it zeroes the other two use flags and saves all
    /// three.
    /// </summary>
    public void handofgodKullann()
    {
        if (handofgodKullan != 1)
        {
            tiklases.Play();

            handofgodKullan = 1;
            ayıcıkKullan = 0;
            ammoKullan = 0;
            handofgodPANEL.GetComponent<Image>().color = beyaz;
            if (ayıcıkKullan==0&&ayıcıkAldı==1)
            {
                ayıcıkPANEL.GetComponent<Image>().color = yesil;

            }
            PlayerPrefs.SetInt("handofgodKullan", handofgodKullan);
            PlayerPrefs.SetInt("AyıcıkKullan", ayıcıkKullan);
            PlayerPrefs.SetInt("AmmoKullan", ammoKullan);
            PlayerPrefs.Save();

        }
    }


    public GameObject ammoSatınal;
    public int ammoAldı;

    public GameObject ammoKullanButon;
    public int ammoKullan;

    public int ammofiyat;
    public GameObject ammopara;
    /// <summary>
    /// Same purchase flow as the other two skills, using ammofiyat and the AmmoAldı key.
    /// </summary>
    public void ammoAL()
    {
        if (Coin >= ammofiyat)
        {
            ammoAldı = 1;
            ammoSatınal.SetActive(false);
            ammoKullanButon.SetActive(true);
            Coin -= ammofiyat;
            ammopara.SetActive(false);
            ammoPANEL.GetComponent<Image>().color =yesil ;
            PlayerPrefs.SetInt("AmmoAldı", ammoAldı);
            PlayerPrefs.SetInt("Coin", Coin);
            PlayerPrefs.Save();
            CoinText.text = Coin.ToString();
            satınalses.Play();
        }
    }
    /// <summary>
    /// Selects ammo, clears the other two use flags and saves all three. The ammo panel is set to
    /// white here, and RenkKontrol sets the other panels.
    /// </summary>
    public void AmmoKullann()
    {
        tiklases.Play();       
        ammoKullan = 1;
       handofgodKullan = 0;
        ayıcıkKullan = 0;
       ammoPANEL.GetComponent<Image>().color = beyaz;
        if (ammoKullan==0&&ammoAldı==1)
        {
            ammoPANEL.GetComponent<Image>().color = yesil;

        }
        
        PlayerPrefs.SetInt("AmmoKullan", ammoKullan);
        PlayerPrefs.SetInt("handofgodKullan", handofgodKullan);
        PlayerPrefs.SetInt("AyıcıkKullan", ayıcıkKullan); 
        PlayerPrefs.Save();        
    }
    /// <summary>
    /// Runs every Menu frame. When a bought skill is not in use, its panel is painted green and its
    /// extra panel (ayıpanel, handpanel or ammopanel) is hidden. When it is in use, the panel turns
    /// white and the extra panel is shown. Unbought skills are skipped, so the red set in Start
    /// stays, and each pair is skipped when its panel reference is null.
    /// </summary>
    public void RenkKontrol()
    {
        //ayı panel
        if (ayıcıkAldı==1&&ayıcıkKullan==0)
        {
            if (ayıcıkPANEL != null)
                {
                    ayıcıkPANEL.GetComponent<Image>().color =yesil ;
                ayıpanel.SetActive(false);
            }

        }
        else if (ayıcıkAldı==1&&ayıcıkKullan==1)
        {
            if (ayıcıkPANEL != null)
            {
                ayıcıkPANEL.GetComponent<Image>().color = beyaz;
                ayıpanel.SetActive(true);
            }

        }

        
        if (handofgodAldı==1&&handofgodKullan==0)
        {
            if (handofgodPANEL!= null)
                {
                    handofgodPANEL.GetComponent<Image>().color =yesil ;
                handpanel.SetActive(false);
            }

        }
        else if (handofgodAldı==1&&handofgodKullan==1)
        {
            if (handofgodPANEL != null)
            {
                handofgodPANEL.GetComponent<Image>().color = beyaz;
                handpanel.SetActive(true);
            }

        }
        if (ammoAldı==1&&ammoKullan==0)
        {
            if (ammoPANEL!= null)
                {
                    ammoPANEL.GetComponent<Image>().color =yesil ;
                ammopanel.SetActive(false);
            }

        }
        else if (ammoAldı==1&&ammoKullan==1)
        {
            if (ammoPANEL != null)
            {
                ammoPANEL.GetComponent<Image>().color = beyaz;
                ammopanel.SetActive(true);
            }

        }

    }
    /// <summary>
    /// Deletes every PlayerPrefs key, including Coin, the bought and use flags and the progress
    /// values Spawn writes. The fields here keep their values until a later Start reads the emptied
    /// keys.
    /// </summary>
    public void PlayerPREFsil()
    {
        PlayerPrefs.DeleteAll();
    }
    /// <summary>
    /// Adds 5000 coins, saves them at once and updates the coin text.
    /// </summary>
    public void Hile()
    {
        Coin += 5000;
        PlayerPrefs.SetInt("Coin", Coin);
        PlayerPrefs.Save();
        CoinText.text = Coin.ToString();

    }
    public GameObject AyiVideo;
    public GameObject HandVideo;
    public GameObject AmmoVideo;
    /// <summary>
    /// Menu music stops for the video and is restarted when the video closes, either by button or
    /// by the timer. Closing by button stops the timer.
    /// </summary>
    public void ayiVideoac()
    {
        anamenumuzik.Stop();

        AyiVideo.SetActive(true);          
        StartCoroutine(videosayac());

        

    }
    public void handVideoac()
    {
        anamenumuzik.Stop();
        HandVideo.SetActive(true);

        StartCoroutine(videosayac2());

    }
    public void ammoVideoac()
    {
        anamenumuzik.Stop();
        AmmoVideo.SetActive(true);
        StartCoroutine(videosayac3());


    }
    /// <summary>
    /// StopAllCoroutines stops every coroutine on this component, so closing any video also cancels
    /// the timer of any other video still open.
    /// </summary>
    public void ayiVideokapa()
    {
        StopAllCoroutines();
        AyiVideo.SetActive(false);
        anamenumuzik.Play();
    }
    public void handVideokapa()
    {
        StopAllCoroutines();
        HandVideo.SetActive(false);
        anamenumuzik.Play();

    }
    public void ammoVideokapa()
    {
        StopAllCoroutines();
        AmmoVideo.SetActive(false);
        anamenumuzik.Play();

    }

    /// <summary>
    /// Closes the video after 13 seconds and restarts the menu music; videosayac2 does the same
    /// after 8 seconds and videosayac3 after 13.5.
    /// </summary>
    IEnumerator videosayac()
    {
        yield return new WaitForSeconds(13);
        AyiVideo.SetActive(false);
        anamenumuzik.Play();
    }
    IEnumerator videosayac2()
    {
        yield return new WaitForSeconds(8);
        HandVideo.SetActive(false);
        anamenumuzik.Play();

    }
    IEnumerator videosayac3()
    {
        yield return new WaitForSeconds(13.5f);
        AmmoVideo.SetActive(false);
        anamenumuzik.Play();

    }
   
}
