/*
 * Runs a menu scene. Start loads saved progress, weapon and turret stats, prices and levels from
 * PlayerPrefs, writes them into the UI labels and begins a timed intro. Update compares three
 * saved progress amounts and the best wave count against fixed goals every frame, and shows a
 * reward panel for each goal reached until its reward is collected. The collect and upgrade
 * handlers change the coin total held on the shared SkillKontrol component and write every change
 * back to PlayerPrefs at once, under the same keys Start reads. Other handlers switch the visible
 * screens and tabs, and Ates loads the game scene asynchronously.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuAtes : MonoBehaviour
{
    /// <summary>
    /// Found in Start on the object tagged "COIN". Every reward and purchase reads and changes its
    /// Coin value, and then stores that value under the "Coin" key.
    /// </summary>
    private SkillKontrol skill;

    public GameObject loading;
    public GameObject tiksesi;
    private AudioSource tiklases;
    public GameObject logo;
    public GameObject panel;
    public GameObject YukseltmeEkrani;
    public GameObject GorevEkrani;
    private Animator panelanim;
    public GameObject start;
    public GameObject upgrades;
    public GameObject gorevler;

    /// <summary>
    /// Its AudioSource is played one second into the intro sequence.
    /// </summary>
    public GameObject kırık;

    public GameObject muzzle;
    public PlayerMovement playermovement;

    private AudioSource audio;
    private AudioSource atesses;

    private Animator anim;
    private Animator logoanim;

    public Image doldur1;
    public Image doldur2;
    public Image doldur3;

    /// <summary>
    /// Loaded once in Start and not refreshed during the scene. Update divides them by 1000, 2000
    /// and 3000 and compares them with those same targets.
    /// </summary>
    public float doldur1miktar;
    public float doldur2miktar;
    public float doldur3miktar;

    public GameObject kilit1;
    public GameObject kilit2;
    public GameObject kilit3;
    public GameObject kilit4;
    public GameObject kilit5;
    public GameObject kilit6;

 
    public GameObject panel1;
    public GameObject panel2;
    public GameObject panel3;
    public GameObject panel4;
    public GameObject panel5;
    public GameObject panel6;


    /// <summary>
    /// Each flag is 0 until its reward is collected and 1 after that. The values are kept under
    /// keys with the same names, so a collected reward stays collected in later sessions.
    /// </summary>
    private int gorev1yaptı;
    private int gorev2yaptı;
    private int gorev3yaptı;
    private int gorev4yaptı;
    private int gorev5yaptı;
    private int gorev6yaptı;

    public Text CoinText;

    /// <summary>
    /// The best wave, read from "EnYuksek". Update unlocks goals at 10, 20 and 30.
    /// </summary>
    public int wavesayi;
    /// <summary>
    /// Each price starts at 1000 when no saved value exists and rises by 1000 after each purchase.
    /// </summary>
    public int gunupgradefiyat1;
    public int gunupgradefiyat2;
    public int gunupgradefiyat3;
    public int gunupgradefiyat4;
    public int gun1damage;
    public int gun2damage;
    public int gun3damage;
    public int gun4damage;
    public float gun1firerate;
    public float gun2firerate;
    public float gun3firerate;
    public float gun4firerate;
    public int gun1ammo;
    public int gun2ammo;
    public int gun3ammo;
    public int gun4ammo;

    public Text gun1damagetxt;
    public Text gun1fireratetxt;
    public Text gun1ammocaptxt;

    public Text gun2damagetxt;
    public Text gun2fireratetxt;
    public Text gun2ammocaptxt;

    public Text gun3damagetxt;
    public Text gun3fireratetxt;
    public Text gun3ammocaptxt;

    public Text gun4damagetxt;
    public Text gun4fireratetxt;

    public Text fiyat1txt;
    public Text fiyat2txt;
    public Text fiyat3txt;
    public Text fiyat4txt;

    /// <summary>
    /// Each level runs from 0 to 3. At 3 the buy button is swapped for the full marker and the
    /// upgrade method refuses further purchases.
    /// </summary>
    public int level1;
    public int level2;
    public int level3;
    public int level4;

    public Text level1txt;
    public Text level2txt;
    public Text level3txt;
    public Text level4txt;

    public GameObject satinal1;
    public GameObject satinal2;
    public GameObject satinal3;
    public GameObject satinal4;
    public GameObject full1;
    public GameObject full2;
    public GameObject full3;
    public GameObject full4;

    public GameObject skiller;
    public GameObject gunupgradeler;
    public GameObject aletupgradeler;
    public GameObject skillbuton;
    public GameObject silahbuton;
    public GameObject aletbuton;

    public Text turret1damagetxt;
    public Text turret1fireratetxt;
    public Text turret1ammocaptxt;
    public Text turret1durabilitytxt;
    public Text turret1leveltxt;
    public Text turret1fiyattxt;

    public GameObject turret1full;
    public GameObject turret1satinal;

    public Text turret2damagetxt;
    public Text turret2fireratetxt;

    public Text turret2durabilitytxt;
    public Text turret2leveltxt;
    public Text turret2fiyattxt;

    public GameObject turret2full;
    public GameObject turret2satinal;

    /// <summary>
    /// Each turret price starts at 1000 and rises by 2000 per purchase.
    /// </summary>
    public int turret1upgradefiyat;
    public int turret2upgradefiyat;

    private int turret1damage;
    private float turret1firerate;
    private int turret1ammocap;
    private int turret1durability;
    private int turret1level;
   

    private int turret2damage;
    private float turret2firerate;

    private int turret2durability;
    private int turret2level;

    /// <summary>
    /// Tab button tints: the active tab turns white and the other two turn black.
    /// </summary>
    private Color32 siyah = new Color32(0, 0, 0, 255); 

    private Color32 beyaz = new Color32(255, 255, 255, 255);

    private AsyncOperation asyncLoadLevel;


    // Start is called before the first frame update
    void Start()
    {
        // FindGameObjectWithTag returns null when no object has the tag, so the GetComponent call
        // would then throw and the rest of Start would not run.
        skill = GameObject.FindGameObjectWithTag("COIN").GetComponent<SkillKontrol>();

        // GetInt without a default returns 0 for a missing key, so on a fresh save no wave goal is
        // reached.
        wavesayi = PlayerPrefs.GetInt("EnYuksek");

        doldur1miktar = PlayerPrefs.GetFloat("doldur1miktar");
        doldur2miktar = PlayerPrefs.GetFloat("doldur2miktar");
        doldur3miktar = PlayerPrefs.GetFloat("doldur3miktar");

        // WaitForSeconds runs on scaled time. Setting the scale to 1 lets the intro coroutine
        // advance even if timeScale held another value when this scene loaded.
        Time.timeScale = 1;

        atesses = kırık.GetComponent<AudioSource>();
        tiklases = tiksesi.GetComponent<AudioSource>();

        audio = GetComponent<AudioSource>();
        anim = GetComponent<Animator>();
        panelanim = panel.GetComponent<Animator>();
        logoanim = logo.GetComponent<Animator>();

        // Needs atesses, panelanim and logoanim, which are assigned just above.
        StartCoroutine(AtesSes());

        gorev1yaptı = PlayerPrefs.GetInt("gorev1yaptı", 0);
        gorev2yaptı = PlayerPrefs.GetInt("gorev2yaptı", 0);
        gorev3yaptı = PlayerPrefs.GetInt("gorev3yaptı", 0);

        gorev4yaptı = PlayerPrefs.GetInt("gorev4yaptı", 0);
        gorev5yaptı = PlayerPrefs.GetInt("gorev5yaptı", 0);
        gorev6yaptı = PlayerPrefs.GetInt("gorev6yaptı", 0);


        // The second argument of each call is the starting stat used when nothing has been saved
        // yet. A save made by an upgrade method replaces it.
        turret1damage = PlayerPrefs.GetInt("turret1damage", 25);
        turret1firerate = PlayerPrefs.GetFloat("turret1firerate", 0.6f);
        turret1ammocap = PlayerPrefs.GetInt("turret1ammo", 20);
        turret1durability = PlayerPrefs.GetInt("turret1durability", 200);
        turret1level = PlayerPrefs.GetInt("turret1level", 0);
        turret1upgradefiyat = PlayerPrefs.GetInt("turret1fiyat", 1000);

        turret2upgradefiyat = PlayerPrefs.GetInt("turret2fiyat", 1000);

        turret2damage = PlayerPrefs.GetInt("turret2damage", 15);
        turret2firerate = PlayerPrefs.GetFloat("turret2firerate", 0.2f);
        turret2durability = PlayerPrefs.GetInt("turret2durability", 200);
        turret2level = PlayerPrefs.GetInt("turret2level", 0);

        gun1damage = PlayerPrefs.GetInt("gun1damage",40);
        gun2damage = PlayerPrefs.GetInt("gun2damage", 50);
        gun3damage = PlayerPrefs.GetInt("gun3damage", 60);
        gun4damage = PlayerPrefs.GetInt("gun4damage", 100);


        gun1firerate = PlayerPrefs.GetFloat("gun1firerate", 0.5f);
        gun2firerate= PlayerPrefs.GetFloat("gun2firerate", 0.14f);
        gun3firerate = PlayerPrefs.GetFloat("gun3firerate", 0.2f);
        gun4firerate = PlayerPrefs.GetFloat("gun4firerate", 1.2f);

        gun1ammo = PlayerPrefs.GetInt("gun1ammo",15);
        gun2ammo = PlayerPrefs.GetInt("gun2ammo", 40);
        gun3ammo = PlayerPrefs.GetInt("gun3ammo", 25);

        gunupgradefiyat1 = PlayerPrefs.GetInt("gun1fiyat", 1000);
        gunupgradefiyat2 = PlayerPrefs.GetInt("gun2fiyat", 1000);
        gunupgradefiyat3 = PlayerPrefs.GetInt("gun3fiyat", 1000);
        gunupgradefiyat4 = PlayerPrefs.GetInt("gun4fiyat", 1000);

        // No default argument is given, so a missing level reads as 0.
        level1 = PlayerPrefs.GetInt("level1");
        level2 = PlayerPrefs.GetInt("level2");
        level3 = PlayerPrefs.GetInt("level3");
        level4 = PlayerPrefs.GetInt("level4");

        gun1damagetxt.text = "Damage " + gun1damage.ToString();
        gun1fireratetxt.text = "Fire Rate  " + gun1firerate.ToString();
        gun1ammocaptxt.text = gun1ammo.ToString();
        fiyat1txt.text = gunupgradefiyat1.ToString();

        gun2damagetxt.text = "Damage " + gun2damage.ToString();
        gun2fireratetxt.text = "Fire Rate  " + gun2firerate.ToString();
        gun2ammocaptxt.text = gun2ammo.ToString();
        fiyat2txt.text = gunupgradefiyat2.ToString();

        gun3damagetxt.text = "Damage " + gun3damage.ToString();
        gun3fireratetxt.text = "Fire Rate  " + gun3firerate.ToString();
        gun3ammocaptxt.text = gun3ammo.ToString();
        fiyat3txt.text = gunupgradefiyat3.ToString();

        gun4damagetxt.text = "Damage " + gun4damage.ToString();
        gun4fireratetxt.text = "Fire Rate  " + gun4firerate.ToString();
        fiyat4txt.text = gunupgradefiyat4.ToString();

        level1txt.text = "Level " + level1.ToString();
        level2txt.text = "Level " + level2.ToString();
        level3txt.text = "Level " + level3.ToString();
        level4txt.text = "Level " + level4.ToString();

        // Restores the maxed-out state on re-entry. The upgrade methods only toggle these objects
        // at the moment level 3 is reached.
        if(level1 == 3)
        {
            satinal1.SetActive(false);
            full1.SetActive(true);
        }
        // These fixed strings replace the computed fire rate text at levels 2 and 3. They match
        // the default 0.14 lowered by 0.02 per level: 0.10 and 0.08.
        if(level2 == 3)
        {
            gun2fireratetxt.text = "Fire Rate 0.08";
            satinal2.SetActive(false);
            full2.SetActive(true);
        }
        if (level2 == 2)
        {
            gun2fireratetxt.text = "Fire Rate 0.10";
        }
        if (level3 == 3)
        {
            satinal3.SetActive(false);
            full3.SetActive(true);
        }

        if (level4 == 3)
        {
            satinal4.SetActive(false);
            full4.SetActive(true);
        }

        if(turret1level == 3)
        {
            turret1satinal.SetActive(false);
            turret1full.SetActive(true);
        }

        if (turret2level == 3)
        {
            turret2satinal.SetActive(false);
            turret2full.SetActive(true);
        }


        // Turret labels are filled the same way as the gun labels. The turret 2 fire rate label
        // gets the bare number with no "Fire Rate" prefix.
        turret1damagetxt.text = "Damage "  + turret1damage.ToString();
        turret1fireratetxt.text = "Fire Rate  " + turret1firerate.ToString();
        turret1ammocaptxt.text = turret1ammocap.ToString();
        turret1durabilitytxt.text = "Durability " + turret1durability.ToString();
        turret1leveltxt.text = "Level " + turret1level.ToString();
        turret1fiyattxt.text = turret1upgradefiyat.ToString();

        turret2damagetxt.text = "Damage " + turret2damage.ToString();
        turret2fireratetxt.text = turret2firerate.ToString();
        turret2durabilitytxt.text = "Durability " + turret2durability.ToString();
        turret2leveltxt.text = "Level " + turret2level.ToString();
        turret2fiyattxt.text = turret2upgradefiyat.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        // Converts each amount to a 0 to 1 fill ratio. For example, 1500 against the 2000 target
        // gives 0.75. Unity clamps fillAmount to that range, so amounts above the target show a
        // full bar.
        doldur1.fillAmount = doldur1miktar / 1000;
        doldur2.fillAmount = doldur2miktar / 2000;
        doldur3.fillAmount = doldur3miktar / 3000;

        // Each goal has a pair of checks. Once the target is met the lock object is hidden either
        // way, and the reward panel is shown only while its flag is still 0. Because this runs
        // every frame, a panel stays hidden after collection only if the flag field has already
        // changed to 1.
        if(doldur1miktar >= 1000 && gorev4yaptı == 0) 
        {

            kilit1.SetActive(false);
            panel4.SetActive(true);
        }

        // This pair also writes a log line every frame for as long as the condition holds.
        if (doldur1miktar >= 1000 && gorev4yaptı == 1)
        {

            Debug.Log("Girdi");
            kilit1.SetActive(false);
            panel4.SetActive(false);
        }

        if (doldur2miktar >= 2000 && gorev5yaptı == 0)
        {
            kilit2.SetActive(false);
            panel5.SetActive(true);
        }
        if (doldur2miktar >= 2000 && gorev5yaptı == 1)
        {
            kilit2.SetActive(false);
            panel5.SetActive(false);
        }

        if (doldur3miktar >= 3000 && gorev6yaptı == 0)
        {
            kilit3.SetActive(false);
            panel6.SetActive(true);
        }
        if (doldur3miktar >= 3000 && gorev6yaptı == 1)
        {
            kilit3.SetActive(false);
            panel6.SetActive(false);
        }

        // The wave goals drive lock objects 4 to 6 and panels 1 to 3, while the amount goals above
        // drive locks 1 to 3 and panels 4 to 6.
        if (wavesayi>= 10 && gorev1yaptı == 0)
        {
            kilit4.SetActive(false);
            panel1.SetActive(true);
        }

        if (wavesayi >= 10 && gorev1yaptı == 1)
        {
            kilit4.SetActive(false);
            panel1.SetActive(false);
        }

        if (wavesayi >= 20 && gorev2yaptı == 0)
        {
            kilit5.SetActive(false);
            panel2.SetActive(true);
        }

        if (wavesayi >= 20 && gorev2yaptı == 1)
        {
            kilit5.SetActive(false);
            panel2.SetActive(false);
        }

        if (wavesayi >= 30 && gorev3yaptı == 0)
        {
            kilit6.SetActive(false);
            panel3.SetActive(true);
        }

        if (wavesayi >= 30 && gorev3yaptı == 1)
        {
            kilit6.SetActive(false);
            panel3.SetActive(false);
        }
    }

    /// <summary>
    /// Plays the click, shows the loading object, then starts the asynchronous load. In Single mode
    /// the loaded scene replaces this one.
    /// </summary>
    public void Ates()
    {
        tiklases.Play();
        loading.SetActive(true);
        StartCoroutine(LoadLevel());
    }


    /// <summary>
    /// Timeline from Start: the sound at 1 second, the panel animator bool at 2 seconds, and the
    /// logo animator bool at 9 seconds.
    /// </summary>
    IEnumerator AtesSes()
    {

        yield return new WaitForSeconds(1);
        atesses.Play();

        yield return new WaitForSeconds(1);
        panelanim.SetBool("panel", true);

        yield return new WaitForSeconds(7);
        logoanim.SetBool("logo", true);
    }

    /// <summary>
    /// Toggles the upgrade screen. Opening it hides the three main buttons, and closing it shows
    /// them again. The current state is read from activeInHierarchy, so a screen hidden by an
    /// inactive parent also counts as closed.
    /// </summary>
    public void YukseltmelerAc()
    {
        if(YukseltmeEkrani.activeInHierarchy == false)
        {
            tiklases.Play();

            start.SetActive(false);
            upgrades.SetActive(false);
            gorevler.SetActive(false);
            YukseltmeEkrani.SetActive(true);
 

            
        }

        else
        {
            tiklases.Play();

            start.SetActive(true);
            upgrades.SetActive(true);
            gorevler.SetActive(true);
            YukseltmeEkrani.SetActive(false);

        }
    }

    /// <summary>
    /// Plays the click and hides the three main buttons, but activates no screen itself.
    /// </summary>
    public void AyarlarAc()
    {
        tiklases.Play();

        start.SetActive(false);
        upgrades.SetActive(false);
        gorevler.SetActive(false);
    }

    /// <summary>
    /// Toggles the task screen in the same way. Both branches also hide the upgrade screen, so the
    /// two screens are never left open together by this method.
    /// </summary>
    public void GorevlerAc()
    {
        if (GorevEkrani.activeInHierarchy == false)
        {
            tiklases.Play();

            start.SetActive(false);
            upgrades.SetActive(false);
            gorevler.SetActive(false);
            YukseltmeEkrani.SetActive(false);
            GorevEkrani.SetActive(true);

            

        }

        else
        {
            tiklases.Play();

            start.SetActive(true);
            upgrades.SetActive(true);
            gorevler.SetActive(true);
            YukseltmeEkrani.SetActive(false);
            GorevEkrani.SetActive(false);
        }
    }

    /// <summary>
    /// Rewards for collect1 to collect6 are 1500, 3500, 5000, 1500, 2500 and 3500 coins. Nothing
    /// here checks that the goal was reached or the reward not yet taken, so that rests on the
    /// panel only being visible at the right time.
    /// </summary>
    public void collect1()
    {
        skill.Coin += 1500;

        PlayerPrefs.SetInt("Coin", skill.Coin);
        CoinText.text = skill.Coin.ToString();

        audio.Play();

        // The flag is saved and then read back into the field before the panel is hidden. Without
        // the field update, Update would see the flag as 0 on the next frame and show the panel
        // again.
        PlayerPrefs.SetInt("gorev1yaptı", 1);
        PlayerPrefs.Save();

        gorev1yaptı = PlayerPrefs.GetInt("gorev1yaptı");

        panel1.SetActive(false);
    }

    public void collect2()
    {
        skill.Coin += 3500;

        PlayerPrefs.SetInt("Coin", skill.Coin);
        CoinText.text = skill.Coin.ToString();

        audio.Play();


        PlayerPrefs.SetInt("gorev2yaptı", 1);
        PlayerPrefs.Save();

        gorev2yaptı = PlayerPrefs.GetInt("gorev2yaptı");

        panel2.SetActive(false);
    }

    public void collect3()
    {
        skill.Coin += 5000;

        PlayerPrefs.SetInt("Coin", skill.Coin);
        CoinText.text = skill.Coin.ToString();

        audio.Play();


        PlayerPrefs.SetInt("gorev3yaptı", 1);
        PlayerPrefs.Save();

        gorev3yaptı = PlayerPrefs.GetInt("gorev3yaptı");

        panel3.SetActive(false);
    }


    public void collect4()
    {
        skill.Coin += 1500;

        PlayerPrefs.SetInt("Coin", skill.Coin);
        CoinText.text = skill.Coin.ToString();

        audio.Play();


        PlayerPrefs.SetInt("gorev4yaptı", 1);
        PlayerPrefs.Save();

        gorev4yaptı = PlayerPrefs.GetInt("gorev4yaptı");

        panel4.SetActive(false);
    }

    public void collect5()
    {
        skill.Coin += 2500;

        PlayerPrefs.SetInt("Coin", skill.Coin);

        CoinText.text = skill.Coin.ToString();

        audio.Play();


        PlayerPrefs.SetInt("gorev5yaptı", 1);
        PlayerPrefs.Save();

        gorev5yaptı = PlayerPrefs.GetInt("gorev5yaptı");

        panel5.SetActive(false);
    }

    public void collect6()
    {
        skill.Coin += 3500;

        PlayerPrefs.SetInt("Coin", skill.Coin);

        CoinText.text = skill.Coin.ToString();

        audio.Play();


        PlayerPrefs.SetInt("gorev6yaptı", 1);
        PlayerPrefs.Save();

        gorev6yaptı = PlayerPrefs.GetInt("gorev6yaptı");

        panel6.SetActive(false);
    }

    /// <summary>
    /// Buys one level of gun 1 if the coins cover the price and the level is below 3. From
    /// defaults: level 0 to 1, 1000 coins spent, price now 2000, damage 40 to 50, fire rate 0.5 to
    /// 0.47, ammo 15 to 18. Reaching level 3 costs 1000 + 2000 + 3000 = 6000 coins in total.
    /// </summary>
    public void gunupgrade1()
    {
        // With >= an exact balance is accepted and leaves 0 coins. The level check caps purchases
        // at three.
        if(skill.Coin >= gunupgradefiyat1 && level1 != 3)
        {
            audio.Play();

            level1++;

            skill.Coin = skill.Coin - gunupgradefiyat1;
            CoinText.text = skill.Coin.ToString();
            // The raised price is saved before the stat changes so that Start shows the next price
            // on reload.
            gunupgradefiyat1 += 1000;
          
            PlayerPrefs.SetInt("gun1fiyat", gunupgradefiyat1);
            PlayerPrefs.SetInt("Coin", skill.Coin);
            gun1damage = gun1damage + 10;
            gun1firerate = gun1firerate - 0.03f;
            gun1ammo = gun1ammo + 3;
            PlayerPrefs.SetInt("gun1damage", gun1damage);

            PlayerPrefs.SetFloat("gun1firerate", gun1firerate);

            PlayerPrefs.SetInt("gun1ammo", gun1ammo);

            PlayerPrefs.SetInt("level1", level1);

            PlayerPrefs.Save();

            gun1damagetxt.text ="Damage " + gun1damage.ToString();
            gun1fireratetxt.text = "Fire Rate  " + gun1firerate.ToString();
            gun1ammocaptxt.text = gun1ammo.ToString();
            fiyat1txt.text = gunupgradefiyat1.ToString();

            level1txt.text = "Level " + level1.ToString();

           // Switches the button to the full marker at once. Start does the same on later loads.
           if(level1 == 3)
            {
                satinal1.SetActive(false);
                full1.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Gun 2 per level: damage +10, fire rate -0.02, ammo +7. From defaults the fire rate goes
    /// 0.14, 0.12, 0.10, 0.08.
    /// </summary>
    public void gunupgrade2()
    {
        if (skill.Coin >= gunupgradefiyat2 && level2 != 3)
        {
            audio.Play();
            level2++;

            skill.Coin = skill.Coin - gunupgradefiyat2;
            CoinText.text = skill.Coin.ToString();
            gunupgradefiyat2 += 1000;
            PlayerPrefs.SetInt("gun2fiyat", gunupgradefiyat2);
            PlayerPrefs.SetInt("Coin", skill.Coin);
            gun2damage = gun2damage + 10;
            gun2firerate = gun2firerate - 0.02f;
            gun2ammo = gun2ammo + 7;
            PlayerPrefs.SetInt("gun2damage", gun2damage);

            PlayerPrefs.SetFloat("gun2firerate", gun2firerate);
            PlayerPrefs.SetInt("gun2ammo", gun2ammo);
            PlayerPrefs.SetInt("level2", level2);
            PlayerPrefs.Save();

            gun2damagetxt.text = "Damage " + gun2damage.ToString();
            gun2fireratetxt.text = "Fire Rate  " + gun2firerate.ToString();
            gun2ammocaptxt.text = gun2ammo.ToString();
            fiyat2txt.text = gunupgradefiyat2.ToString();

            level2txt.text = "Level " + level2.ToString();

            // Replaces the computed text with a fixed string, as Start does, so both show the same
            // label at levels 2 and 3.
            if (level2 == 2)
            {
                gun2fireratetxt.text = "Fire Rate 0.10";
            }

            if (level2 == 3)
            {
                satinal2.SetActive(false);
                full2.SetActive(true);
                gun2fireratetxt.text = "Fire Rate 0.08";
            }
        }
    }

    /// <summary>
    /// Gun 3 per level: damage +20, fire rate -0.03, ammo +3. From defaults, damage goes 60 to 80
    /// and fire rate 0.2 to 0.17 after one purchase.
    /// </summary>
    public void gunupgrade3()
    {
        if (skill.Coin >= gunupgradefiyat3 && level3 != 3)
        {
            audio.Play();
            level3++;

            skill.Coin = skill.Coin - gunupgradefiyat3;
            CoinText.text = skill.Coin.ToString();

            gunupgradefiyat3 += 1000;
            PlayerPrefs.SetInt("gun3fiyat", gunupgradefiyat3);
            PlayerPrefs.SetInt("Coin", skill.Coin);

            gun3damage = gun3damage + 20;
            gun3firerate = gun3firerate - 0.03f;
            gun3ammo = gun3ammo + 3;
            PlayerPrefs.SetInt("gun3damage", gun3damage);

            PlayerPrefs.SetFloat("gun3firerate", gun3firerate);
            PlayerPrefs.SetInt("gun3ammo", gun3ammo);
            PlayerPrefs.SetInt("level3", level3);
            PlayerPrefs.Save();

            gun3damagetxt.text = "Damage " + gun3damage.ToString();
            gun3fireratetxt.text = "Fire Rate  " + gun3firerate.ToString();
            gun3ammocaptxt.text = gun3ammo.ToString();
            fiyat3txt.text = gunupgradefiyat3.ToString();

            level3txt.text = "Level " + level3.ToString();

            if (level3 == 3)
            {
             
                satinal3.SetActive(false);
                full3.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Gun 4 changes only damage (+50) and fire rate (-0.05). From defaults, 100 becomes 150 and
    /// 1.2 becomes 1.15 after one purchase.
    /// </summary>
    public void gunupgrade4()
    {
        if (skill.Coin >= gunupgradefiyat4 && level4 != 3)
        {
            audio.Play();
            level4++;

            skill.Coin = skill.Coin - gunupgradefiyat4;
            CoinText.text = skill.Coin.ToString();

            gunupgradefiyat4 += 1000;

            PlayerPrefs.SetInt("gun4fiyat", gunupgradefiyat4);
            PlayerPrefs.SetInt("Coin", skill.Coin);

            gun4damage = gun4damage + 50;
            gun4firerate = gun4firerate - 0.05f;
            PlayerPrefs.SetInt("gun4damage", gun4damage);

            PlayerPrefs.SetFloat("gun4firerate", gun4firerate);

            PlayerPrefs.SetInt("level4", level4);

            PlayerPrefs.Save();

            gun4damagetxt.text = "Damage " + gun4damage.ToString();
            gun4fireratetxt.text = "Fire Rate  " + gun4firerate.ToString();
            fiyat4txt.text = gunupgradefiyat4.ToString();

            level4txt.text = "Level " + level4.ToString();

            if (level4 == 3)
            {

                satinal4.SetActive(false);
                full4.SetActive(true);
            }

        }
    }

    /// <summary>
    /// Turret 1 per level: damage +15, fire rate -0.1, ammo +5, durability +30, price +2000. From
    /// defaults the prices paid are 1000, 3000 and 5000, which is 9000 for all three levels. The
    /// fire rate goes 0.6, 0.5, 0.4, 0.3.
    /// </summary>
    public void turret1upgrade()
    {
        if (skill.Coin >= turret1upgradefiyat  && turret1level != 3)
        {
            audio.Play();
            turret1level++;

            skill.Coin = skill.Coin - turret1upgradefiyat;
            CoinText.text = skill.Coin.ToString();

            turret1upgradefiyat += 2000;

            PlayerPrefs.SetInt("turret1fiyat", turret1upgradefiyat);
            PlayerPrefs.SetInt("Coin", skill.Coin);

            turret1damage = turret1damage + 15;
            turret1firerate = turret1firerate - 0.1f;
            turret1ammocap = turret1ammocap + 5;
            turret1durability = turret1durability + 30;
            PlayerPrefs.SetInt("turret1damage", turret1damage);

            PlayerPrefs.SetFloat("turret1firerate", turret1firerate);

            PlayerPrefs.SetInt("turret1ammo", turret1ammocap);

            PlayerPrefs.SetInt("turret1durability", turret1durability);

            PlayerPrefs.SetInt("turret1level", turret1level);


            PlayerPrefs.SetInt("turret1fiyat", turret1upgradefiyat);



            PlayerPrefs.Save();

            turret1damagetxt.text = "Damage " + turret1damage.ToString();
            turret1fireratetxt.text = "Fire Rate  " + turret1firerate.ToString();
            turret1ammocaptxt.text = turret1ammocap.ToString();
            turret1durabilitytxt.text = "Durability " + turret1durability.ToString();
            turret1leveltxt.text = "Level " + turret1level.ToString();
            turret1fiyattxt.text = turret1upgradefiyat.ToString();

            turret1leveltxt.text = "Level " + turret1level.ToString();

            if (turret1level == 3)
            {
                turret1satinal.SetActive(false);
                turret1full.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Turret 2 per level: damage +15, fire rate -0.02, durability +30, price +2000. From defaults
    /// the first purchase gives damage 30, fire rate 0.18 and durability 230.
    /// </summary>
    public void turret2upgrade()
    {
        if (skill.Coin >= turret2upgradefiyat && turret2level != 3)
        {
            audio.Play();
            turret2level++;

            skill.Coin = skill.Coin - turret2upgradefiyat;
            CoinText.text = skill.Coin.ToString();

            turret2upgradefiyat += 2000;

            PlayerPrefs.SetInt("turret2fiyat", turret2upgradefiyat);
            PlayerPrefs.SetInt("Coin", skill.Coin);

            turret2damage = turret2damage + 15;
            turret2firerate = turret2firerate - 0.02f;
           
            turret2durability = turret2durability + 30;
            PlayerPrefs.SetInt("turret2damage", turret2damage);

            PlayerPrefs.SetFloat("turret2firerate", turret2firerate);



            PlayerPrefs.SetInt("turret2durability", turret2durability);

            PlayerPrefs.SetInt("turret2level", turret2level);


            PlayerPrefs.SetInt("turret2fiyat", turret2upgradefiyat);



            PlayerPrefs.Save();

            turret2damagetxt.text = "Damage " + turret2damage.ToString();
            turret2fireratetxt.text = turret2firerate.ToString();
            turret2durabilitytxt.text = "Durability " + turret2durability.ToString();
            turret2leveltxt.text = "Level " + turret2level.ToString();
            turret2fiyattxt.text = turret2upgradefiyat.ToString();

            turret2leveltxt.text = "Level " + turret2level.ToString();

            if (turret2level == 3)
            {
                turret2satinal.SetActive(false);
                turret2full.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Shows the skills tab and hides the other two, then tints the tab buttons. Does nothing if
    /// the tab is already active, and gunupgradelerac and aletupgradelerac follow the same pattern.
    /// </summary>
    public void skillerac()
    {
        if (skiller.activeInHierarchy == false)
        {
            aletbuton.GetComponent<Image>().color = siyah;
            silahbuton.GetComponent<Image>().color = siyah;
            skillbuton.GetComponent<Image>().color = beyaz;
            aletupgradeler.SetActive(false);
            gunupgradeler.SetActive(false);
            skiller.SetActive(true);
        }
    }

    public void gunupgradelerac()
    {
        if (gunupgradeler.activeInHierarchy == false)
        {
            aletbuton.GetComponent<Image>().color = siyah;
            skillbuton.GetComponent<Image>().color = siyah;
            silahbuton.GetComponent<Image>().color = beyaz;
            aletupgradeler.SetActive(false);
            skiller.SetActive(false);
            gunupgradeler.SetActive(true);
        }
    }

    public void aletupgradelerac()
    {
        if (aletupgradeler.activeInHierarchy == false)
        {
            skillbuton.GetComponent<Image>().color = siyah;
            silahbuton.GetComponent<Image>().color = siyah;
            aletbuton.GetComponent<Image>().color = beyaz;
            skiller.SetActive(false);
            gunupgradeler.SetActive(false);
            aletupgradeler.SetActive(true);
        }
    }

    /// <summary>
    /// Yields one frame at a time until isDone is true. Under Single mode this scene, and so this
    /// component, is unloaded when the new scene activates.
    /// </summary>
    IEnumerator LoadLevel()
    {
        asyncLoadLevel = SceneManager.LoadSceneAsync("SampleScene", LoadSceneMode.Single);

        while (!asyncLoadLevel.isDone)
        {
            yield return null;
        }
    }
}
