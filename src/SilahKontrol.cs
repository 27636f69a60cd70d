/*
 * Switches the player's active weapon and sells reserve ammo. Start briefly activates every weapon
 * object so FindGameObjectWithTag, which skips inactive objects, can reach their fire scripts,
 * then leaves only the pistol active. Each selection method works only when none of the other
 * three weapons is reloading. It activates one weapon object, sets the Animator on üst, recolors
 * the HUD panels, hides the other barrel objects and shows the chosen one 0.3 s later. ReloadButon
 * only sets the reload flag that the active weapon's own Update acts on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SilahKontrol : MonoBehaviour
{
    public GameObject üst;
    public Image pistolpanel;
    public Image smgpanel;
    public Image smgpanel2;
    public Image riflepanel1;
    public Image riflepanel2;
    public Image shotgunpanel;
    public Image shotgunpanel2;
    public GameObject satinal;
    AudioSource satinalses;

    public Text smgtoplammermitxt;
    public Text aktoplammermitxt;
    public Text pompalitoplammermitxt;
    public Text smgtoplammermitxt2;
    public Text aktoplammermitxt2;
    public Text pompalitoplammermitxt2;

    /// <summary>
    /// ParaKontrol on this same object; ammo purchases spend its para.
    /// </summary>
    private ParaKontrol para;
    public ShopKontrol shopscr;
    /// <summary>
    /// Not looked up in Start, so it must be assigned in the Inspector.
    /// </summary>
    public pistolAtes pistolscr;
    public Ak47Ates rifleates;
    public PompaliAtes pompaliates;
    public Ates smgscr;
    private Animator anim;

    public int SMGmermiFiyat;
    public int AKmermiFiyat;
    public int PompalimermiFiyat;

    public GameObject SMG;
    public GameObject PISTOL;
    public GameObject AK47;
    public GameObject Shotgun;
    public bool smg_acık;

    public GameObject shotgunnamlu;
    public GameObject smgnamlu;
    public GameObject pistolnamlu;
    public GameObject riflenamlu;

    /// <summary>
    /// secildirenk marks the selected weapon's panels; every other panel gets normalrenk.
    /// </summary>
    public Color normalrenk;
    public Color secildirenk;

    private void Start()
    {
        pistolpanel.color = secildirenk;
        satinalses = satinal.GetComponent<AudioSource>();
        para = GetComponent<ParaKontrol>();
        anim = üst.GetComponent<Animator>();
        anim.SetBool("PİSTOL", true);
        // The weapons must be active for the tag lookups below to find them.
        Shotgun.SetActive(true);
        SMG.SetActive(true);
        AK47.SetActive(true);
        rifleates = GameObject.FindGameObjectWithTag("Rifle").GetComponent<Ak47Ates>();
        pompaliates = GameObject.FindGameObjectWithTag("Shotgun").GetComponent<PompaliAtes>();
        smgscr = GameObject.FindGameObjectWithTag("Smg").GetComponent<Ates>();
        // The pistol is the starting weapon, which matches the pistol panel color and the PİSTOL
        // animator bool set above.
        Shotgun.SetActive(false);
        SMG.SetActive(false);
        AK47.SetActive(false);
        PISTOL.SetActive(true);

    }
    public void PistolSec()
    {
        // Checks only the other three weapons; the pistol's own reload does not block this.
        if (smgscr.reloading == false && rifleates.reloading == false && pompaliates.reloading == false)
        {
            Shotgun.SetActive(false);
            AK47.SetActive(false);
            SMG.SetActive(false);

            PISTOL.SetActive(true);
            anim.SetBool("SMG", false);
            anim.SetBool("PİSTOL", true);
            pistolpanel.color = secildirenk;
            shotgunpanel.color = normalrenk;
            shotgunpanel2.color = normalrenk;
            smgpanel.color = normalrenk;
            smgpanel2.color = normalrenk;
            riflepanel1.color = normalrenk;
            riflepanel2.color = normalrenk;

            shotgunnamlu.SetActive(false);
            riflenamlu.SetActive(false);
            smgnamlu.SetActive(false);
            // Cancels a barrel reveal still pending from an earlier selection, so only the chosen
            // weapon's barrel appears.
            StopAllCoroutines();
            StartCoroutine(saniye1());

        }
    }
    public void SmgSec()
    {
        if (pompaliates.reloading == false && rifleates.reloading == false && pistolscr.reloading == false)
        {
            Shotgun.SetActive(false);
            AK47.SetActive(false);
            PISTOL.SetActive(false);

            SMG.SetActive(true);
            anim.SetBool("PİSTOL", false);
            anim.SetBool("SMG", true);
            pistolpanel.color = normalrenk;
            shotgunpanel.color = normalrenk;
            shotgunpanel2.color = normalrenk;
            smgpanel.color = secildirenk;
            smgpanel2.color = secildirenk;
            riflepanel1.color = normalrenk;
            riflepanel2.color = normalrenk;

            shotgunnamlu.SetActive(false);
            riflenamlu.SetActive(false);
            pistolnamlu.SetActive(false);
            StopAllCoroutines();
            StartCoroutine(saniye2());
        }
    }
    public void AK47Sec()
    {
        if (pistolscr.reloading == false && smgscr.reloading == false && pompaliates.reloading == false)
        {
            Shotgun.SetActive(false);
            PISTOL.SetActive(false);
            SMG.SetActive(false);
            AK47.SetActive(true);
            anim.SetBool("PİSTOL", false);
            // The rifle and shotgun reuse the SMG animator pose.
            anim.SetBool("SMG", true);
            pistolpanel.color = normalrenk;
            shotgunpanel.color = normalrenk;
            shotgunpanel2.color = normalrenk;
            smgpanel.color = normalrenk;
            smgpanel2.color = normalrenk;
            riflepanel1.color = secildirenk;
            riflepanel2.color = secildirenk;

            shotgunnamlu.SetActive(false);
            smgnamlu.SetActive(false);
            pistolnamlu.SetActive(false);
            StopAllCoroutines();
            StartCoroutine(saniye3());

        }
    }
    public void PompaliSec()
    {
        if (pistolscr.reloading == false && smgscr.reloading == false && rifleates.reloading == false)
        {
            AK47.SetActive(false);
            PISTOL.SetActive(false);
            SMG.SetActive(false);
            Shotgun.SetActive(true);
            anim.SetBool("PİSTOL", false);
            anim.SetBool("SMG", true);
            pistolpanel.color = normalrenk;
            shotgunpanel.color = secildirenk;
            shotgunpanel2.color = secildirenk;
            smgpanel.color = normalrenk;
            smgpanel2.color = normalrenk;
            riflepanel1.color = normalrenk;
            riflepanel2.color = normalrenk;

            shotgunnamlu.SetActive(false);
            riflenamlu.SetActive(false);
            smgnamlu.SetActive(false);
            pistolnamlu.SetActive(false);
            StopAllCoroutines();
            StartCoroutine(saniye4());
        }
    }
    public void SmgMermiSatınal()
    {
        if (para.para >= SMGmermiFiyat)
        {
            satinalses.Play();
            // Each purchase adds 50 rounds to the SMG reserve; the rifle also gets 50 and the
            // shotgun 10.
            smgscr.ToplamMermi += 50;
            para.para -= SMGmermiFiyat;
            smgtoplammermitxt.text = smgscr.ToplamMermi.ToString();
            smgtoplammermitxt2.text = smgscr.ToplamMermi.ToString();



        }
    }
    public void RifleMermiSatınal()
    {
        if (para.para >= AKmermiFiyat)
        {
            satinalses.Play();
            rifleates.ToplamMermi += 50;
            para.para -= AKmermiFiyat;
            aktoplammermitxt.text = rifleates.ToplamMermi.ToString();
            aktoplammermitxt2.text = rifleates.ToplamMermi.ToString();



        }
    }
    public void PompaliMermiSatınal()
    {
        if (para.para >= PompalimermiFiyat)
        {
            satinalses.Play();
            pompaliates.ToplamMermi += 10;
            para.para -= PompalimermiFiyat;
            pompalitoplammermitxt.text = pompaliates.ToplamMermi.ToString();
            pompalitoplammermitxt2.text = pompaliates.ToplamMermi.ToString();
        }
    }

    public void ReloadButon()
    {
        // Each check requires the weapon object to be active, so only the selected weapon gets the
        // flag. A full magazine or a reload already running sets nothing.
        if (PISTOL.activeInHierarchy == true && pistolscr.anlıkMermi != pistolscr.maxMermi && pistolscr.reloading == false)
        {
            pistolscr.reload = true;
        }
        if (SMG.activeInHierarchy == true && smgscr.anlıkMermi != smgscr.maxMermi && smgscr.reloading == false)
        {
            smgscr.reload = true;
        }
        if (AK47.activeInHierarchy == true && rifleates.anlıkMermi != rifleates.maxMermi && rifleates.reloading == false)
        {
            rifleates.reload = true;
        }
        if (Shotgun.activeInHierarchy == true && pompaliates.anlıkMermi != pompaliates.maxMermi && pompaliates.reloading == false)
        {
            pompaliates.reload = true;
        }
    }

    IEnumerator saniye1()
    {
        // WaitForSeconds uses scaled time, so while the shop holds timeScale at 0 the barrel does
        // not appear until play resumes.
        yield return new WaitForSeconds(0.3f);
        pistolnamlu.SetActive(true);
    }
    IEnumerator saniye2()
    {
        yield return new WaitForSeconds(0.3f);
        smgnamlu.SetActive(true);
    }
    IEnumerator saniye3()
    {
        yield return new WaitForSeconds(0.3f);
        riflenamlu.SetActive(true);
    }
    IEnumerator saniye4()
    {
        yield return new WaitForSeconds(0.3f);
        shotgunnamlu.SetActive(true);
    }
}
