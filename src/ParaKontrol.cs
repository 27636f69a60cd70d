using UnityEngine;
using UnityEngine.UI;

public class ParaKontrol : MonoBehaviour
{
    public Text paraText;
    public int para;
    // Start is called before the first frame update
    void Start()
    {
        // Money starts at 0 in every scene load and is not read from PlayerPrefs.
        para = 0;
    }

    // Update is called once per frame
    void Update()
    {

        // Rebuilt every frame, so changes to para show up without a call. For example, 120 shows
        // as "120$".
        paraText.text = para.ToString()+"$";
    }
    public void ParaKazan(int deger)
    {
        para += deger;


    }

    public void HILE()
    {
        para += 5000;
    }
}
