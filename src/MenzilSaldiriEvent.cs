using UnityEngine;
using UnityEngine.Events;

public class MenzilSaldiriEvent : MonoBehaviour
{
    public GameObject AtesTopu;
    public GameObject SagEl;
    public GameObject player;

    public float AtesGücü = 1500f;
    public void AtesAt()
    {
        GameObject Ates = Instantiate(AtesTopu, SagEl.transform.position, Quaternion.identity);
        Ates.transform.LookAt(player.transform.position);
        Rigidbody Topurb = Ates.GetComponent<Rigidbody>();
        // The force follows the fireball's forward axis, which the LookAt above turned to the player.
        Topurb.AddForce(Ates.transform.forward * AtesGücü);
        // The fireball is removed after 5 s whether it hits or not.
        Destroy(Ates, 5f);

    }
}
