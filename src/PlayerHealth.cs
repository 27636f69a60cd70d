/*
 * Tracks the player's health and redraws the health bar and text every frame. TakeDamage plays a
 * sound, fires the upper-body damage animation and lowers health. At zero or below, Death hides
 * the barrel object, disables movement, plays both death animations and schedules OlumEkranı two
 * seconds later. OlumEkranı triggers the ad calls, shows the death screen, pauses time and stores
 * the best wave reached.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class PlayerHealth : MonoBehaviour
{
    public GameObject üst;
    Spawn spawn;
    public Text Cantxt;
    public Text Enyuksekwavetxt;
    public GameObject olumEkranı;
    public float currentHealth;
    public Image HealthImage;
    Animator üstanim;
    public AudioClip deathClip;
    Animator anim;
    AudioSource playerAudio;
    PlayerMovement playerMovement;
    public GameObject namlu;
    bool isDead;
    bool damaged;
    public int EnYuksekWave = 1;
    public float startingHealth = 100f;

    void Start()
    {
        // A missing "EnYuksek" key reads as 0, which replaces the field's initial value of 1 on a
        // first run.
        EnYuksekWave = PlayerPrefs.GetInt("EnYuksek");

        spawn = GameObject.FindGameObjectWithTag("SpawnSystem").GetComponent<Spawn>();
        anim = GetComponent<Animator>();
        üstanim = üst.GetComponent<Animator>();
        playerAudio = GetComponent<AudioSource>();
        playerMovement = GetComponent<PlayerMovement>();
        currentHealth = startingHealth;

    }
    void Update()
    {

        // The bar shows health as a fraction of the starting value; for example, 40 of 100 gives a
        // fill of 0.4.
        HealthImage.fillAmount = currentHealth / startingHealth;
        Cantxt.text = currentHealth.ToString() + "/" + startingHealth.ToString();
        damaged = false;
    }

    public void TakeDamage(int amount)
    {

        damaged = true;
        playerAudio.Play();
        üstanim.SetTrigger("DAMAGE");
        currentHealth -= amount;

        //oyunbitti
        if (currentHealth <= 0)
        {

            anim.applyRootMotion = false;
            Death();


        }
    }
    void Death()
    {
        namlu.SetActive(false);
        // Invoke finds the method by its name string, so renaming OlumEkranı stops the death
        // screen from appearing. The delay uses scaled time.
        Invoke("OlumEkranı", 2);
        isDead = true;
        anim.SetBool("Die", true);
        üstanim.SetBool("Die", true);
        playerMovement.enabled = false;
    }

    public void OlumEkranı()
    {
        GameObject.FindGameObjectWithTag("Reklam").GetComponent<reklam>().ReklamGoster();
        GameObject.FindGameObjectWithTag("Reklam").GetComponent<reklam>().ReklamHazirla();


        olumEkranı.SetActive(true);
        // Pausing here happens after the Invoke delay has already run, so the freeze does not hold
        // up the death screen itself.
        Time.timeScale = 0f;


        // Because the comparison is >=, an equal wave rewrites the same value, and the stored
        // record can only rise.
        if (spawn.WaveSayisi >= EnYuksekWave)
        {
            EnYuksekWave = spawn.WaveSayisi;
            PlayerPrefs.SetInt("EnYuksek", EnYuksekWave);
            PlayerPrefs.Save();
        }
        Enyuksekwavetxt.text = EnYuksekWave.ToString() + " WAVE";

    }
}
