/// <summary>
/// Places two kinds of devices, a turret and an electric trap, drawing on counts held by the shop.
/// A trigger collider tracks whether this object overlaps anything tagged "Cevre", swapping the
/// renderer between material[1] for placeable and material[0] for blocked. TurretKoymaAc and
/// CihazlarGizle toggle the selection objects, and Yerlestir then spawns the prefab for whichever
/// selection is active, decrements its shop count and refreshes the count label. Awake finds the
/// shop by tag, so an object tagged "Shop" with ShopKontrol must exist by then.
/// </summary>
public class TurretKoy : UnityEngine.MonoBehaviour {
    public UnityEngine.UI.Text Turret1Adet;
    public UnityEngine.UI.Text Turret2Adet;
    private ShopKontrol shop;
    public UnityEngine.GameObject Cihazlar;
    public UnityEngine.GameObject digerKoyabilir;
    public UnityEngine.GameObject seciliKoyabilir;
    public UnityEngine.Transform spawnnoktası;
    public UnityEngine.GameObject turret;
    public UnityEngine.GameObject elektriktuzak;
    public UnityEngine.Transform elektrikspawnnoktası;
    private UnityEngine.Material mat;
    private UnityEngine.Renderer rend;
    public UnityEngine.Material[] material;
    private bool koyabilir = true;
    private void Awake() {
        // Each selection is switched on and then off, so both start inactive whatever their state
        // in the scene.
        seciliKoyabilir.SetActive(true);
        digerKoyabilir.SetActive(true);
        seciliKoyabilir.SetActive(false);
        digerKoyabilir.SetActive(false);
        rend = GetComponent<UnityEngine.Renderer>();
        rend.enabled = true;
        rend.material = material[1];
        shop = UnityEngine.GameObject.FindGameObjectWithTag("Shop").GetComponent<ShopKontrol>();
    }
    private void OnTriggerEnter(UnityEngine.Collider col) {
        // Entering any non-Cevre collider marks the spot placeable even while a Cevre overlap
        // continues, and OnTriggerStay blocks it again on the next physics step.
        if (col.gameObject.tag != "Cevre") {
            rend.sharedMaterial = material[1];
            koyabilir = true;
        }
    }
    private void OnTriggerStay(UnityEngine.Collider col) {
        if (col.gameObject.tag == "Cevre") {
            rend.sharedMaterial = material[0];
            koyabilir = false;
        }
    }
    /// <summary>
    /// Leaving any collider resets the spot to placeable. A remaining Cevre overlap is caught again
    /// by OnTriggerStay.
    /// </summary>
    private void OnTriggerExit(UnityEngine.Collider col) {
        rend.sharedMaterial = material[1];
        koyabilir = true;
    }
    public void Yerlestir() {
        // The turret branch is checked first, so it wins if both selections are active. If
        // placement is blocked or stock is zero, nothing happens.
        if (koyabilir && seciliKoyabilir.activeInHierarchy && shop.Turret1Sayisi > 0) {
            Instantiate(turret, spawnnoktası.position, spawnnoktası.rotation);
            shop.Turret1Sayisi--;
            Turret1Adet.text = shop.Turret1Sayisi.ToString();
            digerKoyabilir.SetActive(false);
            seciliKoyabilir.SetActive(false);
        } else if (koyabilir && digerKoyabilir.activeInHierarchy && shop.Turret2Sayisi > 0) {
            Instantiate(elektriktuzak, elektrikspawnnoktası.position, elektrikspawnnoktası.rotation);
            shop.Turret2Sayisi--;
            Turret2Adet.text = shop.Turret2Sayisi.ToString();
            digerKoyabilir.SetActive(false);
            seciliKoyabilir.SetActive(false);
        }
    }
    /// <summary>
    /// Toggles the turret selection. Turning it on also turns off the other selection.
    /// </summary>
    public void TurretKoymaAc() {
        if (seciliKoyabilir.activeInHierarchy) {
            seciliKoyabilir.SetActive(false);
        } else {
            seciliKoyabilir.SetActive(true);
            digerKoyabilir.SetActive(false);
        }
    }
    /// <summary>
    /// Hiding the device panel also clears both selections, so Yerlestir does nothing until one is
    /// chosen again.
    /// </summary>
    public void CihazlarGizle() {
        if (Cihazlar.activeInHierarchy) {
            Cihazlar.SetActive(false);
            seciliKoyabilir.SetActive(false);
            digerKoyabilir.SetActive(false);
        } else {
            Cihazlar.SetActive(true);
        }
    }
}
