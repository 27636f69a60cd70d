using UnityEngine;

public class GrenadeMove : MonoBehaviour
{
    // While set, the guns spend no ammo.
    public bool sinirsizmermi;
    // Spawn.NextWave adds 50 at every wave start.
    public int UltiAmount;
}
