/*
 * Spins the object about its z axis at 45 × portalhiz degrees per second.
 */
using UnityEngine;

public class PortalDondurme : MonoBehaviour
{
    public int portalhiz;

    void Update()
    {
        transform.Rotate(0, 0, 45 * portalhiz * Time.deltaTime);
    }
}
