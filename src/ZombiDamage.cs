/// <summary>
/// Deals attackDamage to a collider tagged "Player" on trigger entry, then blocks further hits for
/// ataksuresi seconds with a coroutine that holds the atak flag.
/// </summary>
public class ZombiDamage : UnityEngine.MonoBehaviour {
    private bool atak;
    private PlayerHealth playerHealth;
    public UnityEngine.GameObject player;
    private float ataksuresi = 0.5f;
    public int attackDamage = 10;
    private void OnTriggerEnter(UnityEngine.Collider col) {
        if (col.gameObject.CompareTag("Player") && !atak) {
            col.GetComponent<PlayerHealth>().TakeDamage(attackDamage);
            StartCoroutine(atakbekleme());
        }
    }
    /// <summary>
    /// Holds atak for 0.5 s by default. Entries in that window deal no damage, and a player who
    /// stays inside is not hit again without re-entering.
    /// </summary>
    private System.Collections.IEnumerator atakbekleme() {
        atak = true;
        yield return new UnityEngine.WaitForSeconds(ataksuresi);
        atak = false;
    }
}
