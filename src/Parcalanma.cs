/*
 * Replaces this object with a broken-apart prefab at the same position and rotation, adds one to
 * Spawn.wavekontrol, and removes the debris after four seconds.
 */
using UnityEngine;

public class Parcalanma : MonoBehaviour
{
    Spawn spawn;
    public GameObject Parcalanmis;
    // Start is called before the first frame update
    void Start()
    {
        spawn = GameObject.FindGameObjectWithTag("SpawnSystem").GetComponent<Spawn>();
    }

    public void Parcala()
    {
        GameObject patlama = Instantiate(Parcalanmis, transform.position, transform.rotation);
        Destroy(this.gameObject);
        spawn.wavekontrol++;
        Destroy(patlama, 4f);

    }
}
