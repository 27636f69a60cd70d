using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// SMG. Fires a raycast shot while Ates is held, keeps a magazine (anlıkMermi of maxMermi) and a
/// reserve (ToplamMermi), and reloads from the reserve when empty or when the reload button asks.
/// Ak47Ates is the same gun with the rifle's upgrade keys.
/// </summary>
public class Ates : MonoBehaviour
{
    public float range = 50f;
    public int hasar = 50;
    public float firerate = 0.14f;
    public int maxMermi = 40;
    public int anlıkMermi;
    public int ToplamMermi;
    public float reloadZaman = 2f;
    public bool reloading;
    public bool reload;

    public GameObject smoke;
    public GameObject muzzle;
    public GameObject kup;
    public GameObject player;
    public GameObject reloadbuton;
    public Text anlıktext;
    public Text anlıktext2;
    public Text toplamtext;
    public Text toplamtext2;

    // Upgrade keys (gunNdamage, gunNfirerate, gunNammo) and MenuAtes.Start's defaults for them.
    protected string silah = "gun2";
    protected int varsayilanHasar = 50;
    protected float varsayilanFirerate = 0.14f;
    protected int varsayilanMermi = 40;

    private Ray shootRay;
    private RaycastHit shootHit;
    private int shootableMask;
    private LineRenderer gunLine;
    private Light isik;
    private AudioSource audio;
    private GrenadeMove grenademove;
    private PlayerMovement playerMovement;
    private Image reloadImage;
    private float timer;
    private float reloadtime;

    void Awake()
    {
        shootableMask = LayerMask.GetMask("Shootable");
    }

    void Start()
    {
        hasar = PlayerPrefs.GetInt(silah + "damage", varsayilanHasar);
        firerate = PlayerPrefs.GetFloat(silah + "firerate", varsayilanFirerate);
        maxMermi = PlayerPrefs.GetInt(silah + "ammo", varsayilanMermi);
        reloadImage = reloadbuton.GetComponent<Image>();
        grenademove = player.GetComponent<GrenadeMove>();
        playerMovement = player.GetComponent<PlayerMovement>();
        gunLine = kup.GetComponent<LineRenderer>();
        isik = kup.GetComponent<Light>();
        audio = GetComponent<AudioSource>();
        anlıkMermi = maxMermi;
        MermiYaz(anlıkMermi.ToString() + " /");
        toplamtext.text = ToplamMermi.ToString();
        toplamtext2.text = ToplamMermi.ToString();
    }

    void Update()
    {
        timer += Time.deltaTime;
        Shoot();

        // The tracer stays visible for a fifth of the fire interval.
        if (timer >= firerate * 0.2f)
        {
            gunLine.enabled = false;
        }

        if (reload && anlıkMermi != maxMermi)
        {
            reload = false;
            StartCoroutine(Reload());
        }

        if (reloading)
        {
            reloadbuton.SetActive(true);
            reloadtime += Time.deltaTime;
            reloadImage.fillAmount = reloadtime / reloadZaman;
        }
        else
        {
            reloadtime = 0f;
            reloadbuton.SetActive(false);
        }
    }

    void Shoot()
    {
        if (reloading)
            return;

        // An empty magazine reloads from the reserve; with no reserve the gun stays silent.
        if (anlıkMermi <= 0)
        {
            isik.enabled = false;
            StartCoroutine(Reload());
            return;
        }

        if (playerMovement.Ates && timer > firerate)
        {
            timer = 0f;
            audio.Play();
            StartCoroutine(muzzleefekt());
            gunLine.enabled = true;
            gunLine.SetPosition(0, transform.position);
            shootRay.origin = kup.transform.position;
            shootRay.direction = kup.transform.forward;
            if (grenademove.sinirsizmermi == false)
            {
                anlıkMermi -= 1;
                MermiYaz(anlıkMermi.ToString() + " /");
            }
            else
            {
                MermiYaz("∞ /");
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
                    StartCoroutine(efekt());
                }
                gunLine.SetPosition(1, shootHit.point);
            }
            else
            {
                gunLine.SetPosition(1, shootRay.origin + shootRay.direction * range);
            }
        }
    }

    /// <summary>
    /// Takes what the magazine lacks from the reserve, at most what the reserve holds, and fills
    /// the magazine after reloadZaman real seconds.
    /// </summary>
    IEnumerator Reload()
    {
        // A reload started here answers a reload request made in the same frame.
        reload = false;
        int fark = Mathf.Min(maxMermi - anlıkMermi, ToplamMermi);
        if (fark <= 0)
        {
            yield break;
        }
        reloading = true;
        isik.enabled = false;
        ToplamMermi -= fark;
        toplamtext.text = ToplamMermi.ToString();
        toplamtext2.text = ToplamMermi.ToString();
        yield return new WaitForSecondsRealtime(reloadZaman);
        anlıkMermi += fark;
        reloading = false;
        MermiYaz(anlıkMermi.ToString() + " /");
    }

    void MermiYaz(string yazi)
    {
        anlıktext.text = yazi;
        anlıktext2.text = yazi;
    }

    IEnumerator efekt()
    {
        audio.Play();
        yield return new WaitForSeconds(0.4f);
        Instantiate(smoke, shootHit.point, Quaternion.identity);
    }

    IEnumerator muzzleefekt()
    {
        muzzle.SetActive(true);
        yield return new WaitForSeconds(0.15f);
        muzzle.SetActive(false);
    }
}
