/*
 * Runs an automatic turret. Awake reads fire rate, magazine size and durability from PlayerPrefs,
 * with defaults of 0.6, 20 and 200. Each frame it picks the closest Enemy-tagged object whose
 * capsule collider is enabled and turns to face it on the horizontal plane. When that target is
 * within 10 units and timer has passed firerate, it fires one bullet from each barrel. Every
 * volley costs two rounds and one durability; the turret smokes at 20 durability and destroys its
 * parent at 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Turret : MonoBehaviour

{
    
    public GameObject patlama;
    public GameObject duman;
    public int can;
    int yarıcan;
    GameObject geciciduman;
    public GameObject turret;
    Animator anim;
    AudioSource audio;
    GameObject[] dusmanlar;
    GameObject enyakin;
    public GameObject Mermi;
    public GameObject namlu1;
    public GameObject namlu2;
    public float AtısHızı ;
    float attackrange = 10f;
    public int ToplamMermi;
    public int AnlıkMermi;
    public float reloadTime ;
    bool reloading;
    float timer ;
    public float firerate ;
    CapsuleCollider col;
    bool dumanlan;
    private void Awake()
    {
        firerate = PlayerPrefs.GetFloat("turret1firerate", 0.6f);
        ToplamMermi = PlayerPrefs.GetInt("turret1ammo", 20);
        can = PlayerPrefs.GetInt("turret1durability", 200);
    }

    void Start()
    {
        // Smoke threshold. With the default 200 durability and one point lost per volley, smoke
        // starts after 180 volleys.
        yarıcan = 20;
        AnlıkMermi = ToplamMermi;
        audio = GetComponent<AudioSource>();
        anim = turret.GetComponent<Animator>();

    }

    
    void Update()
    {
        if (can<=yarıcan&&!dumanlan)
        {
            dumanlan = true;
            geciciduman=Instantiate(duman, transform.position, Quaternion.identity);
        }
        if (can<=0)
        {
            Instantiate(patlama, transform.position, Quaternion.identity);
            Destroy(geciciduman);
            // Destroys the parent object, taking this turret with it.
            Destroy(transform.parent.gameObject);
        }      

        EnYakınHedef();
        timer += Time.deltaTime;
        AtesEt();
    }
    public GameObject EnYakınHedef()
    {

         // Compares squared distances, which skips square roots without changing the order. If no
         // enemy qualifies, enyakin keeps its previous value.
         dusmanlar = GameObject.FindGameObjectsWithTag("Enemy");
        float enyakinuzaklık = Mathf.Infinity;
        Vector3 TurretPos = transform.position;

        foreach (GameObject dusman in dusmanlar)
        {
            col = dusman.GetComponent<CapsuleCollider>();
            Vector3 vektorhesaplamak = dusman.transform.position - TurretPos;
            float uzaklıkhesaplama = vektorhesaplamak.sqrMagnitude;
            if (uzaklıkhesaplama < enyakinuzaklık && col.enabled)
            {
                enyakin = dusman;
                enyakinuzaklık = uzaklıkhesaplama;
            }
        }
        return enyakin;

    }
    public void AtesEt()
    {
        if (enyakin!=null)
        {
            col = enyakin.GetComponent<CapsuleCollider>();
            // Uses the turret's own height so LookAt rotates only around the vertical axis.
            Vector3 ayar = new Vector3(enyakin.transform.position.x, transform.position.y, enyakin.transform.position.z);
            transform.LookAt(ayar);
            float bakmahaddi = Vector3.Distance(enyakin.transform.position, transform.position);
            if (bakmahaddi < attackrange && timer > firerate)
            {
                if (reloading)
                    return;
                // An empty magazine starts one reload and skips this shot; the reloading flag then
                // blocks further shots until the reload ends.
                if (AnlıkMermi <= 0)
                {
                    StartCoroutine(Reload());
                    return;
                }
                if (col.enabled)
                {
                    GameObject tmp = Instantiate(Mermi, namlu1.transform.position, namlu1.transform.rotation);
                    tmp.transform.Rotate(0, 0, 90);
                    Rigidbody Rtmp = tmp.GetComponent<Rigidbody>();
                    Rtmp.AddForce(transform.forward * AtısHızı);

                    GameObject tmp2 = Instantiate(Mermi, namlu2.transform.position, namlu2.transform.rotation);
                    tmp2.transform.Rotate(0, 0, 90);
                    Rigidbody Rtmp2 = tmp2.GetComponent<Rigidbody>();
                    Rtmp2.AddForce(transform.forward * AtısHızı);

                    Destroy(tmp, 5f);
                    Destroy(tmp2, 5f);
                    // Two rounds per volley, so the default magazine of 20 gives 10 volleys.
                    AnlıkMermi -=2;
                    can --;
                    timer = 0;
                }
                else
                    enyakin = null;

            }

        }


    }
    void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.red;
        Gizmos.DrawWireSphere(transform.position, attackrange);
    }
    IEnumerator Reload()
    {
        anim.SetBool("MermiBitti", true);
        reloading = true;
        audio.Play();
        yield return new WaitForSeconds(reloadTime);
        reloading = false;
        // Adds to the count rather than setting it, so a count below zero is carried over: at -1,
        // a 20-round reload leaves 19.
        AnlıkMermi += ToplamMermi;
        anim.SetBool("MermiBitti", false);

    }
}
