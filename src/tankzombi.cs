/*
 * Controls the tank enemy. While it is alive, it chases the player at speed 7 unless a jump attack
 * is running or havada is set. Within 4 units it stops, faces the player and holds the jump
 * animation for 3 seconds. Public hooks play the footstep sound and the sound on ses, switch
 * havada on and off, and open the shockwave, whose collider stays enabled for 0.6 seconds while
 * its effect shows 0.4 seconds longer. Once dead, it stops its coroutines.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

public class tankzombi : MonoBehaviour
{
    
    public float range = 10f;
    PlayerMovement playermove;
    EnemyHealth enemyhealth;
    public GameObject efekt;
    Collider col;
    private Ray shootRay;
    private RaycastHit shootHit;
    private int shootableMask;
    AudioSource audio;
    
    AudioSource kukre;
    Animator anim;
    GameObject player;
    NavMeshAgent nav;
    Vector3 kosulcakyer;

    public bool bak;
    public bool kos;
    private float distance;
    public GameObject ses;
    public int hasar;
    private bool hasarverebilir = true;
    public float speed;
    public GameObject kup;
    bool canyarida;
    bool havada;
    public bool atakkontrol;
    Animator playeranim;
    bool yerde;
    Spawn spawn;
    void Awake()
    {
        shootableMask = LayerMask.GetMask("Player");
        col = efekt.GetComponent<Collider>();
        spawn = GameObject.FindGameObjectWithTag("SpawnSystem").GetComponent<Spawn>();
    }
    void Start()
    {
        anim = GetComponent<Animator>();
        player = GameObject.FindGameObjectWithTag("Player");
        nav = GetComponent<NavMeshAgent>();
        audio = GetComponent<AudioSource>();
        kukre = ses.GetComponent<AudioSource>();
        enemyhealth = GetComponent<EnemyHealth>();
        playeranim = player.GetComponent<Animator>();
        playermove = player.GetComponent<PlayerMovement>();
        anim.SetTrigger("azcan");
    }

   
    void Update()
    {
        if (!enemyhealth.isDead)
        {
            distance = Vector3.Distance(transform.position, player.transform.position);

            if (!atakkontrol&&!havada)
            {
                anim.SetBool("delirdi", true);
                nav.SetDestination(player.transform.position);
                nav.speed = 7 ;
            }
            // ziplaatak is started when the player is within 4 units and no jump is running.
            if (distance <= 4 && !atakkontrol)
            {
                // Set before the coroutine starts, so the next frame does not launch a second jump
                // while this one runs.
                atakkontrol = true;
                StartCoroutine(ziplaatak());
            }

        }
        else
        {
            // Stops any running jump or shockwave timer; a shockwave cut short here leaves its
            // collider and effect in whatever state they were in.
            StopAllCoroutines();
        }
    }
    public void TankAyakSes()
    {
        audio.Stop();
        // Stopping first makes each call restart the clip from the beginning.
        audio.Play();
    }
    public void sesEvent()
    {
        kukre.Play();
    }
    IEnumerator ziplaatak()
    {
        anim.SetBool("delirdi", false);
        nav.isStopped = true;
        atakkontrol = true;
        transform.LookAt(player.transform.position);
        anim.SetBool("zipla", true);
        yield return new WaitForSeconds(3f);
        anim.SetBool("zipla", false);
        // Resumes the agent; chasing restarts on the next Update once atakkontrol is false.
        nav.isStopped = false;
        atakkontrol = false;

    }
    public void ShockWaveAc()
    {
        StartCoroutine(shock());
    }
    IEnumerator shock()
    {
        
        col.enabled = true;
        efekt.SetActive(true);
        yield return new WaitForSeconds(0.6f);
        col.enabled = false;
        yield return new WaitForSeconds(0.4f);
       
        efekt.SetActive(false);
    }
    public void HavadaAc()
    {
        havada = true;
    }
    public void HavadaKapa()
    {
        havada = false;
    }
}
