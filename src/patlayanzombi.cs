/*
 * An enemy that runs at the player and explodes. Each frame it measures the distance to the player
 * and picks a speed. While it is alive it chases the player, and once within patlamamesafesi it
 * starts patla. patla stops the agent, plays the explosion animation and waits one second. It then
 * updates the Spawn counters, awards 50 money, damages the player if still in range, spawns the
 * explosion prefab and destroys itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
public class patlayanzombi : MonoBehaviour
{
    Spawn spawn;
    public int hasar;
    PlayerHealth playerhealth;
    EnemyHealth enemyhealth;
    NavMeshAgent nav;
    public float patlamamesafesi;
    GameObject player;
    public GameObject patlamis;
    float mesafe;
    Animator anim;
    GameObject cam;
    Animator camanim;
    GameObject panel;
    Animator panelanim;
    AudioSource panelses;
    bool patlat;
    ParaKontrol para;

    // Start is called before the first frame update
    void Start()
    {
        spawn = GameObject.FindGameObjectWithTag("SpawnSystem").GetComponent<Spawn>();
        player = GameObject.FindGameObjectWithTag("Player");
        para = player.GetComponent<ParaKontrol>();
        nav = GetComponent<NavMeshAgent>();
        anim = GetComponent<Animator>();
        enemyhealth = GetComponent<EnemyHealth>();
        playerhealth = player.GetComponent<PlayerHealth>();
        cam = GameObject.FindGameObjectWithTag("MainCamera");
        camanim = cam.GetComponent<Animator>();
        panel = GameObject.FindGameObjectWithTag("Finish");
        panelanim = panel.GetComponent<Animator>();
        panelses = panel.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        mesafe = Vector3.Distance(transform.position, player.transform.position);
        // The enemy moves fast when far and slow when close: at 40 units away it moves at 5, and
        // at 10 units at 1.32.
        if (mesafe >= 30f)
        {
            nav.speed = 5f;
        }
        else
        {
            nav.speed = 1.32f;

        }
        if(enemyhealth.isDead == false)
        {



            nav.SetDestination(player.transform.position);
            // patla sets patlat before its first yield, so only one explosion coroutine starts
            // even though this check runs every frame.
            if (mesafe <= patlamamesafesi && patlat == false)
            {
                StartCoroutine(patla());
            }

        }



    }
    IEnumerator patla()
    {
        patlat = true;
        nav.isStopped = true;
        anim.SetBool("patla", true);
        yield return new WaitForSeconds(1);
        // The counters and the 50 reward are applied whether or not the player is still in range.
        spawn.wavekontrol++;
        spawn.sayimsayac -= 1;
        spawn.toplamvurulanzombi++;
        para.ParaKazan(50);
        // Update keeps recomputing mesafe during the one-second wait, so this check uses the
        // distance at the end of the wait. A player who moves out of patlamamesafesi in time takes
        // no damage.
        if(mesafe <= patlamamesafesi)
        {
                playerhealth.TakeDamage(hasar);
                camanim.SetTrigger("shake");
                panelanim.SetTrigger("slow");
                panelses.Play();

        }
        Instantiate(patlamis, this.transform.position ,this.transform.rotation);
        Destroy(this.gameObject);
    }
}
