/// <summary>
/// Rifle: the SMG's gun with the rifle's upgrade keys (gun3) and MenuAtes.Start's defaults.
/// </summary>
public class Ak47Ates : Ates
{
    public Ak47Ates()
    {
        silah = "gun3";
        varsayilanHasar = 60;
        varsayilanFirerate = 0.2f;
        varsayilanMermi = 25;
    }
}
