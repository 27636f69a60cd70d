using UnityEngine;

/// <summary>
/// Enemy health. The wave's bonus (Spawn.artcakcan) is added at Start. At zero the enemy dies once:
/// its collider goes off so turrets skip it, and the kill is credited as patlayanzombi credits a
/// blast, with Parcalanma counting it for the wave and leaving the broken copy.
/// </summary>
public class EnemyHealth : MonoBehaviour
{
    public int startingHealth = 100;
    public int currentHealth;
    public int para = 50;
    public bool isDead;
    Spawn spawn;
    ParaKontrol parakontrol;
    CapsuleCollider capsuleCollider;

    void Start()
    {
        spawn = GameObject.FindGameObjectWithTag("SpawnSystem").GetComponent<Spawn>();
        parakontrol = GameObject.FindGameObjectWithTag("Player").GetComponent<ParaKontrol>();
        capsuleCollider = GetComponent<CapsuleCollider>();
        currentHealth = startingHealth + spawn.artcakcan;
    }

    public void TakeDamage(int amount)
    {
        if (isDead)
        {
            return;
        }
        currentHealth -= amount;
        if (currentHealth <= 0)
        {
            Death();
        }
    }

    void Death()
    {
        isDead = true;
        capsuleCollider.enabled = false;
        spawn.sayimsayac -= 1;
        spawn.toplamvurulanzombi++;
        parakontrol.ParaKazan(para);
        GetComponent<Parcalanma>().Parcala();
    }
}
