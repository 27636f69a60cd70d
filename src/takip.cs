/*
 * Keeps this object at its starting offset from the player each frame and copies the player's
 * rotation.
 */
using UnityEngine;

public class takip : MonoBehaviour
{

    public GameObject player;
    Vector3 offset;

    void Start()
    {
        offset = transform.position - player.transform.position;
    }

    void Update()
    {
        transform.position = player.transform.position + offset;
        transform.rotation = player.transform.rotation;

    }
}
