/*
 * Runs one gun's fire, ammo and reload cycle each frame. Update advances a shot timer and calls
 * Shoot. Shoot raycasts against the Shootable layer, damages an EnemyHealth or spawns smoke, draws
 * a brief line and spends a round unless GrenadeMove's sinirsizmermi is set. An empty magazine, or
 * a reload flag set from outside (SilahKontrol.ReloadButon), starts the Reload coroutine, which
 * moves rounds from ToplamMermi into anlıkMermi after a wait. While reloading is true, Shoot does
 * nothing and Update fills the reload button image.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PompaliAtes : MonoBehaviour
{
    public float range = 50f;
    public int hasar = 50;
    public GameObject smoke;
    public GameObject muzzle;

    private Ray shootRay;
    private RaycastHit shootHit;
    /// <summary>
    /// Built in Awake; the raycast ignores every collider outside the Shootable layer.
    /// </summary>
    private int shootableMask;
    private LineRenderer gunLine;
    private GrenadeMove grenademove;

    private PlayerMovement playerMovement;

    public Text anlıktext;
    public Text anlıktext2;

    /// <summary>
    /// Reserve rounds; SilahKontrol.PompaliMermiSatınal adds 10 per purchase.
    /// </summary>
    public int ToplamMermi;

    /// <summary>
    /// Rounds moved by the last reload; it also sets how long that reload waits and how fast the
    /// button fills.
    /// </summary>
    public int fark;
    public Text toplamtext;
    public Text toplamtext2;

    private float timer;
    public int anlıkMermi;
    public bool reloading;
    public GameObject ses;
    public GameObject kup;
    private Animator playeranim;
    public GameObject player;
    private Light isik;
    public Image SilahArkaplan;
    public Image SilahArkaplan2;
    private Vector3 sagcapraz = new Vector3(0.1f,-0.3f,0);
    private Vector3 solcapraz = new Vector3(-0.1f, -0.3f, 0);
    private Vector3 asagi = new Vector3(0, -0.3f, 0);

    /// <summary>
    /// Set once the magazine and reserve are both empty, so the red panel color is applied a single
    /// time while Shoot keeps calling Reload.
    /// </summary>
    public bool sonsarjor;

    /// <summary>
    /// Minimum seconds between shots; Start replaces it from PlayerPrefs.
    /// </summary>
    public float firerate = 1f;
    public int maxMermi = 10;
    public float reloadZaman = 3f;

    Color32 mermibittirenk = new Color32(255, 0, 0, 66);
    Color32 secilirenk = new Color32(255, 255, 255, 66);
    AudioSource audio;
    AudioSource reloadaudio;
    public bool reload;
    private Image reloadImage;
    public GameObject reloadbuton;
    private float reloadtime;
    void Awake ()
    {
        shootableMask = LayerMask.GetMask ("Shootable");
    }
    private void Start()
    {
        reloadImage = reloadbuton.GetComponent<Image>();
        // Saved values override the Inspector ones: damage defaults to 100 and the fire interval
        // to 1.2 seconds when the keys are absent.
        hasar = PlayerPrefs.GetInt("gun4damage",100);
        firerate = PlayerPrefs.GetFloat("gun4firerate",1.2f);
        grenademove = player.GetComponent<GrenadeMove>();
        playerMovement = player.GetComponent<PlayerMovement>();
        anlıkMermi = maxMermi;
        anlıktext.text = anlıkMermi.ToString() + " /";
        anlıktext2.text = anlıkMermi.ToString() + " /";
        toplamtext.text = ToplamMermi.ToString();
        playeranim = player.GetComponent<Animator>();
        isik = kup.GetComponent<Light>();
        audio = GetComponent<AudioSource>();
        reloadaudio = ses.GetComponent<AudioSource>();
        gunLine = kup.GetComponent<LineRenderer>();
        anlıkMermi = maxMermi;
    }
    void Update()
    {
        // Seconds since the last shot; Shoot resets it to zero when it fires.
        timer += Time.deltaTime;
        Shoot();

        // The tracer stays visible for a fifth of the fire interval, e.g. 0.24 s with firerate
        // 1.2.
        if (timer >= firerate * 0.2f)
        {
            gunLine.enabled = false;
        }

        if (playerMovement.Ates == false || reloading || anlıkMermi <=0)
        {
            muzzle.SetActive(false);
        }

        // A reload request is acted on only when the magazine is not full; until then reload stays
        // true.
        if (reload && anlıkMermi != maxMermi)
        {
            reload = false;
            StartCoroutine(Reload());
        }

        if (reloading)
        {
            reloadbuton.SetActive(true);
            reloadtime += Time.deltaTime;
            // The fill runs from 0 to 1 over the same seconds Reload waits: with fark 7 the
            // divisor is 7 - 3 = 4.
            reloadImage.fillAmount = reloadtime / (fark- (fark/2));
        }
        else
        {
            reloadtime = 0;
            reloadbuton.SetActive(false);
        }
    }
    void Shoot ()
    {
        if (anlıkMermi == 0)
        {
            isik.enabled = false;
        }
        // Firing is blocked for the whole reload.
        if (reloading)
            return;

        // With no reserve left this starts Reload on every frame; only the first run changes
        // anything, because sonsarjor is then true.
        if (anlıkMermi <= 0)
        {
            StartCoroutine(Reload());
            return;
        }

        // Fires only while the player holds Ates and more than firerate seconds have passed since
        // the last shot.
        if (playerMovement.Ates && timer > firerate)
        {
            audio.Play();
            StartCoroutine(muzzleefekt());
            gunLine.enabled = true;
            // The line starts at this object, while the ray starts at kup and follows kup's
            // forward axis.
            gunLine.SetPosition(0, transform.position);
            shootRay.origin = kup.transform.position;
            shootRay.direction = kup.transform.forward;
            timer = 0f;
            // With sinirsizmermi the magazine count is left unchanged and both counters show ∞.
            if (grenademove.sinirsizmermi == false)
            {
                anlıkMermi -= 1;
                anlıktext.text = anlıkMermi.ToString() + " /";
                anlıktext2.text = anlıkMermi.ToString() + " /";
            }
            else if (grenademove.sinirsizmermi == true)
            {
                anlıktext.text = "∞ /";
                anlıktext2.text = "∞ /";
            }

            if (Physics.Raycast(shootRay, out shootHit, range, shootableMask))
            {
                EnemyHealth enemyHealth = shootHit.collider.GetComponent<EnemyHealth>();
                if (enemyHealth != null)
                {
                    enemyHealth.TakeDamage(hasar);
                }
                else
                {
                    // A hit on anything without EnemyHealth plays the shot sound again and drops
                    // smoke at the hit point.
                    StartCoroutine(efekt());
                }
                gunLine.SetPosition(1, shootHit.point);
            }
            else
            {
                // On a miss the line ends range units along the ray.
                gunLine.SetPosition(1, shootRay.origin + shootRay.direction * range);
            }
        }
    }

    IEnumerator Reload()
    {
        // A reload started here answers a reload request made in the same frame.
        reload = false;
        if (ToplamMermi >0)
        {
            sonsarjor = false;
            // fark is the number of rounds missing, e.g. 7 for maxMermi 10 with 3 left, at most
            // what the reserve holds. The reserve drops by it.
            fark = Mathf.Min(maxMermi-anlıkMermi, ToplamMermi);
            ToplamMermi -= fark;
            toplamtext.text = ToplamMermi.ToString();
            toplamtext2.text = ToplamMermi.ToString();
            isik.enabled = false;
            reloading = true;
            reloadaudio.loop = true;
            reloadaudio.Play();
            // WaitForSecondsRealtime ignores Time.timeScale, so a reload still finishes while the
            // shop has paused the game. The wait is fark minus half of fark, rounded down by
            // integer division: 7 rounds take 4 s, 1 round takes 1 s.
            yield return new WaitForSecondsRealtime( (fark- (fark / 2)) );
            reloadaudio.loop = false;
            // The rounds reach the magazine only after the wait; the reserve was already reduced
            // before it.
            anlıkMermi += fark;
            reloading = false;
            SilahArkaplan.color = secilirenk;
            SilahArkaplan2.color = secilirenk;
            playeranim.SetBool("reload", false);
            anlıktext.text = anlıkMermi.ToString() + " /";
            anlıktext2.text = anlıkMermi.ToString() + " /";
        }

        // After a successful reload anlıkMermi is at least 1, so this branch runs only when
        // nothing could be loaded.
        if (anlıkMermi == 0 && ToplamMermi == 0 && sonsarjor == false)
        {
            sonsarjor = true;
            SilahArkaplan.color = mermibittirenk;
            SilahArkaplan2.color = mermibittirenk;

            yield break;
        }
    }
    IEnumerator efekt()
    {
        audio.Play();
        yield return new WaitForSeconds(0.4f);
        // The smoke position is read from the shared shootHit field when the wait ends, so a shot
        // fired within those 0.4 s moves where it appears.
        Instantiate(smoke, shootHit.point, Quaternion.identity);
    }
    IEnumerator muzzleefekt()
    {
        // The flash lasts 0.15 s; Update hides it sooner when firing stops, a reload starts or the
        // magazine runs out.
        muzzle.SetActive(true);
        yield return new WaitForSeconds(0.15f);
        muzzle.SetActive(false);
    }
}
