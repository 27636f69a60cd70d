/*
 * A projectile that reacts to its first trigger contact with an "Enemy" or "Cevre" object. It
 * hides its collider, renderer and trail, then destroys itself three seconds later. Enemies also
 * take damage.
 */
using UnityEngine;

public class PistolDamage : MonoBehaviour
{
    public Renderer rend;
    public CapsuleCollider capcol;
    public TrailRenderer traren;
    EnemyHealth zombican;
    public GameObject zombi;
    public int damage;
    private void Awake()
    {
        // If "turret1damage" was never saved, damage defaults to 25. It is read in Awake, so the
        // value is set before any collision.
        damage = PlayerPrefs.GetInt("turret1damage", 25);
    }
    // Start is called before the first frame update
    void Start()
    {
        capcol = GetComponent<CapsuleCollider>();
        rend = GetComponent<Renderer>();
        traren = GetComponent<TrailRenderer>();

        
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("Enemy"))
        {
            Destroy(this.gameObject, 3f);
            col.GetComponent<EnemyHealth>().TakeDamage(damage);
            // Disabling the collider stops further trigger contacts during the three-second delay,
            // so one projectile applies its damage once.
            capcol.enabled = false;
            rend.enabled = false;
            traren.enabled = false;

        }
        if (col.gameObject.CompareTag("Cevre"))
        {
            Destroy(this.gameObject, 3f);
            capcol.enabled = false;
            rend.enabled = false;
            traren.enabled = false;
        }
    }
}
