using UnityEngine;
using UnityEngine.UI;

public class MenuParaYazdır : MonoBehaviour
{
    SkillKontrol skill;
    public Text Coin;
    // Start is called before the first frame update
    void Start()
    {
        // Needs an object tagged "COIN" that has SkillKontrol, or this line throws.
        skill = GameObject.FindGameObjectWithTag("COIN").GetComponent<SkillKontrol>();
        // The coin count is 0 when no "Coin" key has been saved.
        skill.Coin = PlayerPrefs.GetInt("Coin");
        Coin.text = skill.Coin.ToString();
    }
}
