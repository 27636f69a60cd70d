/*
 * Shows and hides magazine objects: SarjorKapa hides sarjor and reveals gerceksarjor, while the
 * pistol pair only toggles pistolsarjor.
 */
using UnityEngine;

public class ReloadEvent : MonoBehaviour
{
    public GameObject pistolsarjor;
    public GameObject sarjor;
    public GameObject gerceksarjor;

    private void SarjorAc()
    {
        sarjor.SetActive(true);
    }
    private void SarjorKapa()
    {
        sarjor.SetActive(false);
        gerceksarjor.SetActive(true);
    }

    private void PistolSarjorAc()
    {
        pistolsarjor.SetActive(true);
    }
    private void PistolSarjorKapa()
    {
        pistolsarjor.SetActive(false);
    }
}
