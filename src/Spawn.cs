/*
 * Drives the waves of a level. Spawnn runs every spawnTime seconds and places random enemies until
 * spawnsayac reaches maxzombie; on every third wave it also places up to tanksayi tanks. Once
 * wavekontrol also reaches maxzombie, it pays 200 coins, saves progress, restores the player's
 * health, makes the next wave five larger and shows the wave button. NextWave then resets the
 * counters and restarts spawning.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Spawn : MonoBehaviour
{
    public int WaveSayisi = 1;    
    public GameObject gaz;
    public GameObject gaztext;
    public int artcakcan;
    PlayerHealth playerhealth;

    GrenadeMove grenademove;
    int spawnPointIndex;
    KapıAc kapi1;
    public Text sayac;
    public bool spawnlayabilir = true;

    public Text KazanılanCointxt;
    public int KazanılanCoin;
    SkillKontrol skillkontrol;
    public GameObject wavebutton;
    public Text wavetext;
    public int wavekontrol;
    public GameObject[] enemies;
    public float spawnTime;
    public Transform[] spawnPoints;
    public int spawnsayac;
    public int sayimsayac;
    public int maxzombie ;
    public GameObject[] Dusmanlar;
    public int tanksayi = 1;
    public int anliktanksayi;
    public GameObject tank;
    public GameObject starttext;
    public float toplamvurulanzombi;
    void Start()
    {
        toplamvurulanzombi = PlayerPrefs.GetFloat("toplamvurulanzombi");
        Invoke("kapa", 7);
        // The number shown in sayac starts at maxzombie. Update clamps it at zero and shows the
        // wave button when it gets there.
        sayimsayac = maxzombie;
        // Sets normal game speed at level start, whatever value it held before.
        Time.timeScale = 1;
        playerhealth = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerHealth>();
        grenademove = GameObject.FindGameObjectWithTag("Player").GetComponent<GrenadeMove>();
        if (GameObject.FindGameObjectWithTag("COIN")!=null)
        {
            skillkontrol = GameObject.FindGameObjectWithTag("COIN").GetComponent<SkillKontrol>();

        }
        wavetext.text = "wave " + WaveSayisi.ToString();
        InvokeRepeating("Spawnn", spawnTime, spawnTime);

    }
    void Update()
    {
        if (!sayacvakti)
        {
            sayac.text = sayimsayac.ToString();

        }
        if (sayimsayac<0)
        {
            sayimsayac = 0;
        }
        // gir makes this run only once. From wave 6 on, one more tank is allowed per tank wave;
        // with tanksayi 1, waves 6, 9, 12 and later each get 2.
        if (WaveSayisi==6&&!gir)
        {
            tanksayi++;
            gir = true;
        }
        if (sayimsayac==0)
        {
          
            wavebutton.SetActive(true);
        }
      
    }
    bool sayacvakti;

    bool gir;

    private void Spawnn()
    {
        if (spawnlayabilir && spawnsayac < maxzombie)
        {
            // The int overload of Random.Range excludes its upper bound, so only spawnPoints 0 to
            // 4 are used and the array needs at least five entries.
            spawnPointIndex = Random.Range(0, 5);
            int rast;
            rast = Random.RandomRange(0, enemies.Length);
            Instantiate(enemies[rast], spawnPoints[spawnPointIndex].position, spawnPoints[spawnPointIndex].rotation);


            spawnsayac++;
            // Tanks come only on waves divisible by 3, at the same point as the enemy just placed,
            // and each one counts toward spawnsayac. With maxzombie 10, the first tick of wave 3
            // raises spawnsayac from 0 to 2.
            if (anliktanksayi < tanksayi && WaveSayisi % 3 == 0)
            {
                Instantiate(tank, spawnPoints[spawnPointIndex].position, spawnPoints[0].rotation);

                anliktanksayi++;
                spawnsayac++;

            }
        }
        else if (spawnsayac >= maxzombie)
        {
            spawnlayabilir = false;
            // Raising maxzombie below is what stops a second payout on the next tick: wavekontrol
            // keeps the old count, which is now under the new maximum, until NextWave zeroes it.
            // Example: after a 10-enemy wave, the next wave needs 15.
            if (wavekontrol>=maxzombie)
            {
                sayacvakti = false;
                PlayerPrefs.SetFloat("toplamvurulanzombi", toplamvurulanzombi);

                // The text shows the flat 200 that the balance gains.
                KazanılanCoin = 200;
                KazanılanCointxt.text = KazanılanCoin.ToString();
                skillkontrol.Coin += KazanılanCoin;
                PlayerPrefs.SetInt("Coin", skillkontrol.Coin);
                // Every progress key takes the total, so a wave that ends past a threshold still
                // reaches its mission. MenuAtes's bars clamp values above their threshold.
                PlayerPrefs.SetFloat("doldur1miktar", toplamvurulanzombi);
                PlayerPrefs.SetFloat("doldur2miktar", toplamvurulanzombi);
                PlayerPrefs.SetFloat("doldur3miktar", toplamvurulanzombi);
                PlayerPrefs.Save();


                maxzombie += 5;
                artcakcan += 10;
                spawnsayac = 0;                
                wavebutton.SetActive(true);
                // Restores the player to full health between waves.
                playerhealth.currentHealth = playerhealth.startingHealth;
                anliktanksayi = 0;
                gaz.SetActive(false);
                WaveSayisi++;
                wavetext.text = "wave " + WaveSayisi.ToString(); 


            }



        }

    }

    /// <summary>
    /// WaveSayisi was already raised when the last wave ended, so the gas is switched on when
    /// starting waves 5, 10, 15 and so on, and its text shows for 10 seconds. Each start also adds
    /// 50 to GrenadeMove.UltiAmount.
    /// </summary>
    public void NextWave()
    {
        
        wavebutton.SetActive(false);
        wavekontrol = 0;
        spawnlayabilir = true;
        sayimsayac = maxzombie;
        if (WaveSayisi % 5 == 0)
        {

            gaz.SetActive(true);
            StartCoroutine(gazyazi());

        }
        grenademove.UltiAmount += 50;
    }
    IEnumerator gazyazi()
    {
        gaztext.SetActive(true);
        yield return new WaitForSeconds(10f);
        gaztext.SetActive(false);
    }
    /// <summary>
    /// Hides the start text; Start schedules this for 7 seconds after the level begins.
    /// </summary>
    void kapa()
    {
        starttext.SetActive(false);
    }
}
