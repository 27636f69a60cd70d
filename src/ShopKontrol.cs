/*
 * Runs the in-game shop. Each purchase method checks the money in the ParaKontrol on the
 * Player-tagged object, plays the purchase sound, subtracts the price and updates labels. A weapon
 * bought once reveals its use buttons and its ammo purchase button, while turrets and bombs are
 * counted. The SMG, AK47 and shotgun each have two parallel sets of use/stop buttons and UI
 * objects, with names ending in 2 for the second set. Each use method releases the same weapon
 * from the other set and releases the other bought weapons from its own set. ShopAc opens or
 * closes the shop and freezes or restores Time.timeScale.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopKontrol : MonoBehaviour
{
    public GameObject satinal;
    AudioSource satinalses;
    public GameObject Cihazlar;
    public GameObject yerlestirButon;

    /// <summary>
    /// Found by tag in Start; its ParaKontrol.para is the money every purchase reads and spends.
    /// </summary>
    private GameObject player;
    private ParaKontrol parascr;

    public Text anlıkBombatxt;
    public Text anlıkBombatxt2;
   
    public Text Turret1Adet;
    public Text Turret2Adet;

    public Text Turret1paratext;
    public Text Turret2paratext;

    public Text smgparatext;
    public Text ak47paratext;
    public Text shotgunparatext;

    public GameObject SmgMermiAl;
    public GameObject RifleMermiAL;
    public GameObject ShotgunMermiAl;

    public GameObject anashop;
    public GameObject aletlershop;
    public GameObject silahlarshop;
    public GameObject pausebutton;
    //smg
    public GameObject kullanbutton;
    public GameObject kullanmabutton;
    public GameObject kullanbutton2;
    public GameObject kullanmabutton2;
    public GameObject satınalbutton;
    //ak47
    public GameObject ak47kullanbutton;
    public GameObject ak47kullanbutton2;
    public GameObject ak47kullanmabutton;
    public GameObject ak47kullanmabutton2;
    public GameObject ak47satınalbutton;
    //shotgun
    public GameObject Shotgunkullanbutton;
    public GameObject Shotgunkullanbutton2;
    public GameObject Shotgunkullanmabutton;
    public GameObject Shotgunkullanmabutton2;
    public GameObject Shotgunsatınalbutton;
    
    public GameObject shop;

    public GameObject smgUI;
    public GameObject smgUI2;

    public GameObject akUI;
    public GameObject akUI2;

    public GameObject shotgunUI;
    public GameObject shotgunUI2;

    public GameObject PISTOL;
    public GameObject SMG;
    public GameObject AK47;
    public GameObject Shotgun;

    /// <summary>
    /// Ownership flags; the use methods release other weapons only when these are true.
    /// </summary>
    public bool smgAldı;
    public bool Ak47Aldı;
    public bool ShotgunAldı;

    public int Turret1Sayisi;
    public int Turret2Sayisi;

    /// <summary>
    /// True while that weapon is in use. The use methods call a release method that clears the
    /// flag, so they set it back to true afterwards.
    /// </summary>
    public bool smgKullan;
    public bool akKullan;
    public bool shotgunKullan;

    public int SmgFiyat;
    public int Ak47Fiyat;
    public int ShotgunFiyat;

    public int Turret1Fiyat;
    public int Turret2Fiyat;

    public int BombaFiyat;

    public int Anlıkbomba;
    /// <summary>
    /// Cap on bombs held; BombaSatınal refuses further purchases at this count.
    /// </summary>
    public int Maxbomba = 5;


    private void Start()
    {
        satinalses = satinal.GetComponent<AudioSource>();
        player = GameObject.FindGameObjectWithTag("Player");
        parascr = player.GetComponent<ParaKontrol>();
        smgAldı = false;
        Ak47Aldı = false;

        // Turret prices are shown with a "$" suffix, and the counts start from the Inspector
        // values.
        Turret1paratext.text = Turret1Fiyat.ToString()+"$";
        Turret2paratext.text = Turret2Fiyat.ToString()+"$";

        Turret1Adet.text = Turret1Sayisi.ToString();
        Turret2Adet.text = Turret2Sayisi.ToString();
    }
    

    public void BombaSatınal()
    {
        // Money and the cap must both allow it: with Maxbomba 5 and 5 bombs held, nothing happens
        // even with enough money.
        if(parascr.para>= BombaFiyat && Anlıkbomba<Maxbomba)
        {
            satinalses.Play();
            Anlıkbomba += 1;
            parascr.para -= BombaFiyat;
            // The "/5" suffix is fixed text and is not read from Maxbomba.
            anlıkBombatxt.text= Anlıkbomba.ToString() + "/5";
            anlıkBombatxt2.text = Anlıkbomba.ToString();
        }
        
    }
    public void SatınAlSmg()
    {
        // After a purchase the price label shows a check mark, the buy button hides, both SMG use
        // buttons appear and the SMG ammo purchase button is enabled.
        if (parascr.para >= SmgFiyat)
        {
            satinalses.Play();
            smgAldı = true;
            smgparatext.text = "  ✓ ";
            satınalbutton.SetActive(false);
            kullanbutton.SetActive(true);
            kullanbutton2.SetActive(true);
            parascr.para -= SmgFiyat;
            SmgMermiAl.SetActive(true);
          
        }
    }
    public void SatınAlAK47()
    {
        // Same steps as the SMG purchase, for the AK47 and its rifle ammo button.
        if (parascr.para >= Ak47Fiyat)
        {
            satinalses.Play();
            Ak47Aldı = true;
            ak47paratext.text = "  ✓ ";
            ak47satınalbutton.SetActive(false);
            ak47kullanbutton.SetActive(true);
            ak47kullanbutton2.SetActive(true);
            parascr.para -= Ak47Fiyat;
            RifleMermiAL.SetActive(true);

        }
    }
    public void SatınAlShotgun()
    {
        // Same steps as the SMG purchase, for the shotgun and its ammo button.
        if (parascr.para >= ShotgunFiyat)
        {
            satinalses.Play();
            ShotgunAldı = true;
            shotgunparatext.text = "  ✓ ";
            Shotgunsatınalbutton.SetActive(false);
            Shotgunkullanbutton.SetActive(true);
            Shotgunkullanbutton2.SetActive(true);
            parascr.para -= ShotgunFiyat;
            ShotgunMermiAl.SetActive(true);

        }
    }
    public void SatınAlTurret1()
    {
        // Turrets can be bought repeatedly; each purchase adds one and refreshes the count label.
        if (parascr.para >= Turret1Fiyat)
        {
            satinalses.Play();
            Turret1Sayisi += 1;
            parascr.para -= Turret1Fiyat;
            Turret1Adet.text = Turret1Sayisi.ToString();
            
        }
    }
    public void SatınAlTurret2()
    {
        // Same as the first turret, with its own price and counter.
        if (parascr.para >= Turret2Fiyat)
        {
            satinalses.Play();
            Turret2Sayisi += 1;
            parascr.para -= Turret2Fiyat;
            Turret2Adet.text = Turret2Sayisi.ToString();
            
        }
    }

  
    public void KullanSmg()
    {
        // Releasing the SMG from the second set first switches back to the pistol if the SMG
        // object is active. smgKullan is set true only after that call, which clears it.
        KullanmaSmg2();
        //diğer silahları devre dışı bırak
       
        if (Ak47Aldı)
        {
            KullanmaAk();
        }
        if (ShotgunAldı)
        {
            KullanmaShotgun();
        }
        smgUI2.SetActive(false);
        shotgunUI.SetActive(false);
        smgUI.SetActive(true);
        //çalışan silah smg
        smgKullan = true;
        //doğru buton aktif-deaktif
        kullanbutton.SetActive(false);
        kullanmabutton.SetActive(true);
    }
    public void KullanmaSmg()
    {

        // If the SMG is the active weapon object, control returns to the pistol; otherwise only
        // the UI and buttons change.
        if (SMG.activeInHierarchy == true)
        {
            PISTOL.SetActive(true);
            SMG.SetActive(false);
        }
        smgUI.SetActive(false);
       
        smgKullan = false;
        kullanmabutton.SetActive(false);
        kullanbutton.SetActive(true);
    }
    public void KullanSmg2()
    {

        // Mirror of KullanSmg for the second set: bought AK47 and shotgun are released from the
        // second set, then the SMG from the first.
        if (Ak47Aldı)
        {
            KullanmaAk2();
        }
        if (ShotgunAldı)
        {
            KullanmaShotgun2();
        }
        KullanmaSmg();
        shotgunUI2.SetActive(false);
        smgUI2.SetActive(true);
      
        smgKullan = true;
       
        kullanbutton2.SetActive(false);
        kullanmabutton2.SetActive(true);
    }
    public void KullanmaSmg2()
    {
        if (SMG.activeInHierarchy == true)
        {
            PISTOL.SetActive(true);
            SMG.SetActive(false);
        }
        smgUI2.SetActive(false);
        smgKullan = false;
        kullanmabutton2.SetActive(false);
        kullanbutton2.SetActive(true);
    }


    public void KullanAk()
    {
        //diğer silahları devre dışı bırak
        if (smgAldı)
        {
            KullanmaSmg();
        }
        if (ShotgunAldı)
        {
            KullanmaShotgun();
        }
        KullanmaAk2();
        akUI.SetActive(true);


        akKullan = true;
       
        ak47kullanbutton.SetActive(false);
        ak47kullanmabutton.SetActive(true);
    }

    public void KullanmaAk()
    {
        // If the AK47 is the active weapon object, control returns to the pistol.
        if (AK47.activeInHierarchy == true)
        {
            PISTOL.SetActive(true);
            AK47.SetActive(false);
        }
        akUI.SetActive(false);
        akKullan = false;
        ak47kullanmabutton.SetActive(false);
        ak47kullanbutton.SetActive(true);
    }
    public void KullanAk2()
    {
        //diğer silahları devre dışı bırak
        if (smgAldı)
        {
            KullanmaSmg2();
        }
        if (ShotgunAldı)
        {
            KullanmaShotgun2();
        }
        // Releasing the AK47 from the first set clears akKullan, so it is set true again below.
        KullanmaAk();
        smgUI2.SetActive(false);
        akUI.SetActive(false);
        akUI2.SetActive(true);
      
        akKullan = true;
       
        ak47kullanbutton2.SetActive(false);
        ak47kullanmabutton2.SetActive(true);
    }
    public void KullanmaAk2()
    {
        if (AK47.activeInHierarchy == true)
        {
            PISTOL.SetActive(true);
            AK47.SetActive(false);
        }
        akUI2.SetActive(false);
        akKullan = false;
        ak47kullanmabutton2.SetActive(false);
        ak47kullanbutton2.SetActive(true);
    }

    public void KullanShotgun()
    {
        //diğer silahları devre dışı bırak
        if (Ak47Aldı)
        {
            KullanmaAk();
        }
        if (smgAldı)
        {
            KullanmaSmg();
        }
        KullanmaShotgun2();
        shotgunUI.SetActive(true);


        shotgunKullan = true;
       
        Shotgunkullanbutton.SetActive(false);
        Shotgunkullanmabutton.SetActive(true);
    }

    public void KullanmaShotgun()
    {
        // If the shotgun is the active weapon object, control returns to the pistol.
        if (Shotgun.activeInHierarchy == true)
        {
            PISTOL.SetActive(true);
            Shotgun.SetActive(false);
        }
        shotgunUI.SetActive(false);
        shotgunKullan = false;
        Shotgunkullanmabutton.SetActive(false);
        Shotgunkullanbutton.SetActive(true);
    }
    public void KullanShotgun2()
    {
        //diğer silahları devre dışı bırak
        if (Ak47Aldı)
        {
            KullanmaAk2();
        }
        if (smgAldı)
        {
            KullanmaSmg2();
        }
        // The first-set release comes before shotgunUI2 is shown and shotgunKullan is set.
        KullanmaShotgun();
        shotgunUI2.SetActive(true);
       
        shotgunKullan = true;
       
        Shotgunkullanbutton2.SetActive(false);
        Shotgunkullanmabutton2.SetActive(true);
    }

    public void KullanmaShotgun2()
    {
        if (Shotgun.activeInHierarchy == true)
        {
            PISTOL.SetActive(true);
            Shotgun.SetActive(false);
        }
        shotgunUI2.SetActive(false);
        shotgunKullan = false;
        Shotgunkullanmabutton2.SetActive(false);
        Shotgunkullanbutton2.SetActive(true);
    }
    public void ShopAc()
    {
        // Opening always lands on the main page with both subpages hidden and stops game time.
        // Coroutines using WaitForSeconds stall while the shop is open.
        if (shop.activeInHierarchy == false)
        {
            pausebutton.SetActive(false);
            yerlestirButon.SetActive(false);
            Cihazlar.SetActive(true);
            shop.SetActive(true);
            anashop.SetActive(true);
            silahlarshop.SetActive(false);
            aletlershop.SetActive(false);
            Time.timeScale = 0f;
        }
        else if (shop.activeInHierarchy == true)
        {
            // Closing restores the pause and placement buttons and normal time scale.
            yerlestirButon.SetActive(true);
            pausebutton.SetActive(true);
            shop.SetActive(false);
            Time.timeScale = 1f;
        }
    }
    public void SilahlarAc()
    {
        // Subpage navigation only; the next ShopAc opening resets the pages.
        anashop.SetActive(false);
        silahlarshop.SetActive(true);
    }
    public void AletlerAc()
    {
        anashop.SetActive(false);
        aletlershop.SetActive(true);
    }
    
}
