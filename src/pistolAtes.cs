/*
 * Fires a hitscan pistol and manages its magazine. Each frame Update advances the shot timer,
 * calls Shoot, hides the tracer line soon after a shot, handles reload requests and fills the
 * reload indicator. Shoot casts a ray along kup's forward axis when PlayerMovement.Ates is set and
 * the fire interval has passed. It damages an EnemyHealth if one is hit, or plays an impact effect
 * otherwise, and draws the tracer. An empty magazine starts Reload automatically. Reload refills
 * after reloadZaman real seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class pistolAtes : MonoBehaviour
{
    public GameObject namlular;
    public GameObject üst;
    Animator üstanim;
    public bool reload;
    public GameObject muzzle;
    public GameObject trigger;
    GrenadeMove grenademove;
    PlayerMovement playerMovement;
    AudioSource sarjorses;
    AudioSource atesaudio;
    public GameObject smoke;
    public int hasar = 50;
    public float range = 50f;
    Ray shootRay;
    RaycastHit shootHit;
    int shootableMask;
    LineRenderer gunLine;
    public Text anlıktext;
    public Text toplamtext;
    float timer;
    public float firerate = 1f;
    public int maxMermi = 10;
    public int anlıkMermi;
    public float reloadZaman = 3;
    public bool reloading;
    public GameObject sarjor;
    public GameObject fakesarjor;
    public GameObject kup;
    Animator playeranim;
    public GameObject player;

    Image reloadImage;
    public GameObject reloadbuton;
    float reloadtime;

    Light isik;
    AudioSource audio;

    void Awake()
    {
        // Only colliders on the "Shootable" layer can be hit by the ray.
        shootableMask = LayerMask.GetMask("Shootable");
        üstanim = üst.GetComponent<Animator>();
    }
    void Start()
    {
        reloadImage = reloadbuton.GetComponent<Image>();
        // Saved upgrade values replace the inspector values: damage 40, interval 0.5 s and 15
        // rounds when the keys are unset.
        hasar = PlayerPrefs.GetInt("gun1damage", 40);
        firerate = PlayerPrefs.GetFloat("gun1firerate", 0.5f);
        maxMermi = PlayerPrefs.GetInt("gun1ammo", 15);
        sarjorses = trigger.GetComponent<AudioSource>();
        grenademove = player.GetComponent<GrenadeMove>();
        playerMovement = player.GetComponent<PlayerMovement>();
        gunLine = kup.GetComponent<LineRenderer>();
        atesaudio = kup.GetComponent<AudioSource>();
        anlıktext.text = maxMermi.ToString();
        toplamtext.text = "∞";
        playeranim = player.GetComponent<Animator>();
        isik = kup.GetComponent<Light>();
        audio = GetComponent<AudioSource>();
        anlıkMermi = maxMermi;
        
        
    }

    // Update is called once per frame
    void Update()
    {
        // The timer counts scaled time since the last shot; Shoot resets it to 0 when it fires.
        timer += Time.deltaTime;



        Shoot();
        // With a firerate of 0.5, the tracer line is hidden 0.1 s after each shot.
        if (timer >= firerate * 0.2f)
        {
            gunLine.enabled = false;

        }

        // A request made while the magazine is full stays set and triggers a reload after the next
        // shot that uses ammo.
        if (reload && anlıkMermi != maxMermi)
        {


            reload = false;
            StartCoroutine(Reload());

        }
        if (reloading == true)
        {
            reloadbuton.SetActive(true);
            // For example, with reloadZaman 3 the indicator fills by a third each second while
            // reloading.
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
        
        if (anlıkMermi == 0)
        {
            isik.enabled = false;

        }
        if (reloading == false)
        {
            // Reload sets reloading to true before its first yield, so the next frame does not
            // start a second reload.
            if (anlıkMermi <= 0)
            {
                StartCoroutine(Reload());
            }
            else
            {
                // The check is strictly greater than, so with a firerate of 0.5 shots are more
                // than 0.5 s apart.
                if (playerMovement.Ates == true && timer > firerate)
                {
                    timer = 0f;
                    atesaudio.Play();
                    StartCoroutine(muzzleefekt());
                    gunLine.enabled = true;
                    gunLine.SetPosition(0, transform.position);




                    shootRay.origin = kup.transform.position;
                    shootRay.direction = kup.transform.forward;


                    // With sinirsizmermi set, anlıkMermi never drops, so no automatic reload ever
                    // starts.
                    if (grenademove.sinirsizmermi == false)
                    {
                        anlıkMermi--;
                        anlıktext.text = anlıkMermi.ToString() + " /";
                    }
                    else if (grenademove.sinirsizmermi == true)
                    {
                        anlıktext.text = "∞ /";
                    }


                    // Only the first Shootable collider within range is hit; the line end snaps to
                    // the hit point.
                    if (Physics.Raycast(shootRay, out shootHit, range, shootableMask))
                    {
                        EnemyHealth enemyHealth = shootHit.collider.GetComponent<EnemyHealth>();
                        if (enemyHealth != null)
                        {
                            enemyHealth.TakeDamage(hasar);
                        }
                        else
                        {
                            // Shootable objects without an EnemyHealth get the sound and smoke
                            // effect instead of damage.
                            StartCoroutine(efekt());
                        }
                        gunLine.SetPosition(1, shootHit.point);
                    }
                    else
                    {
                        // A miss draws the line out to full range along the ray.
                        gunLine.SetPosition(1, shootRay.origin + shootRay.direction * range);
                    }
                }
            }

        }

    }
    IEnumerator Reload()
    {
        



        // A reload started here answers a reload request made in the same frame.
        reload = false;
        üstanim.SetBool("pistolreload", true);
        namlular.SetActive(false);
        StartCoroutine(sarjorsesi());
        // A copy of the magazine is spawned where the real one sits and is removed after 5 s.
        GameObject gecicisarjör = Instantiate(fakesarjor, sarjor.transform.position, Quaternion.identity);
        Destroy(gecicisarjör, 5f);
        sarjor.SetActive(false);
        isik.enabled = false;
        reloading = true;
        // Waiting in real time lets the reload finish even while the time scale is 0.
        yield return new WaitForSecondsRealtime(reloadZaman);
        anlıkMermi = maxMermi;
        reloading = false;
        üstanim.SetBool("pistolreload", false);
        namlular.SetActive(true);
        anlıktext.text = anlıkMermi.ToString() + " /";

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
        // The muzzle flash stays visible for 0.15 scaled seconds.
        yield return new WaitForSeconds(0.15f);
        muzzle.SetActive(false);
    }
    IEnumerator sarjorsesi()
    {
        // The magazine sound plays one second into the reload.
        yield return new WaitForSeconds(1f);
        sarjorses.Play();
    }
    
       
}
