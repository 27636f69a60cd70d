/*
 * Applies a shockwave hit when the player enters the trigger: it sets PlayerMovement.Dus, shakes
 * the camera, deals 20 damage, starts the knockdown on the player and Ust-tagged animators, and
 * hides the guns.
 */
using UnityEngine;
using UnityEngine.AI;

public class şokdalgası : MonoBehaviour
{
    PlayerHealth playerhealth;
    PlayerMovement playermove;
    Animator playeranim;
    GameObject player;
    GameObject cam;
    Animator camanim;
    Animator ustanim;
    private void Awake()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        cam = GameObject.FindGameObjectWithTag("MainCamera");
        ustanim = GameObject.FindGameObjectWithTag("Ust").GetComponent<Animator>();
        playerhealth = player.GetComponent<PlayerHealth>();

    }
    private void Start()
    {
        camanim = cam.GetComponent<Animator>();
        playeranim = player.GetComponent<Animator>();
        playermove= player.GetComponent<PlayerMovement>();

    }
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            playermove.Dus = true;
            
            camanim.SetTrigger("shake");
            playerhealth.TakeDamage(20);
            
            // Layer 3 of the player's Animator is checked so an ongoing knockdown is not triggered
            // again. The Ust-tagged animator's reload flags are cleared before its dus trigger is
            // set.
            if (!playeranim.GetCurrentAnimatorStateInfo(3).IsName("dus"))
            {
                playeranim.SetTrigger("dus");

            }
            if (!playeranim.GetCurrentAnimatorStateInfo(3).IsName("dus"))
            {
                ustanim.SetBool("reload",false);
                ustanim.SetBool("pistolreload", false);
                ustanim.SetTrigger("dus");
            }
            playermove.namlular.SetActive(false);
            






        }
    }

  
}
