/*
 * Runs an in-game pause menu and its settings page. MENUAC freezes time and shows the menu, and
 * RESUME undoes that. SETTINGS and BACK swap the main menu entries for the settings controls and
 * back again. EXIT loads the "Menu" scene. Start restores the saved quality level and both volume
 * slider positions from PlayerPrefs. The three SET methods apply a value to a mixer or to
 * QualitySettings and save it at once, so Start picks it up in the next session.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Audio;
using UnityEngine.Events;

public class MenuKontrol : MonoBehaviour
{
    public Slider anasesslider;
    public Slider muziksesslider;
    public Dropdown dropdown;
    public GameObject shopbutton;
    public GameObject graphics;
    public GameObject volumeslider;
    public GameObject menuacbuton;
    public GameObject back;
    public GameObject settingstxt;
    public GameObject menutxt;
    public GameObject menu;
    public GameObject resume;
    public GameObject settings;
    public GameObject exit;
    public AudioMixer audioMixer;
    public AudioMixer audioMixerMusic;


    // Start is called before the first frame update
    void Start()
    {

        // A missing "Kalite" key reads as 0, so on a first run the first quality level in the
        // project's list is applied and the dropdown shows the same index.
        QualitySettings.SetQualityLevel(PlayerPrefs.GetInt("Kalite"));
        dropdown.value = PlayerPrefs.GetInt("Kalite");
        // Missing volume keys read as 0f, so each slider starts at 0 until SETVOLUME or
        // SETVOLUMEMUSIC has stored a value.
        anasesslider.value = PlayerPrefs.GetFloat("AnaSes");
        muziksesslider.value = PlayerPrefs.GetFloat("MuzikSes");

        
    }

    // Update is called once per frame
    void Update()
    {

        

    }

    public void RESUME()
    {

        shopbutton.SetActive(true);
        menuacbuton.SetActive(true);
        menu.SetActive(false);
        // Setting the time scale back to 1 undoes the freeze from MENUAC, so time-scaled movement,
        // physics and WaitForSeconds resume.
        Time.timeScale = 1f;
        
    }
    /// <summary>
    /// SETTINGS and BACK switch complementary sets of objects, so anything added to one list must
    /// be mirrored in the other.
    /// </summary>
    public void SETTINGS()
    {
        menutxt.SetActive(false);
        resume.SetActive(false);
        settings.SetActive(false);
        exit.SetActive(false);
        settingstxt.SetActive(true);
        volumeslider.SetActive(true);
        graphics.SetActive(true);
        back.SetActive(true);

    }
    public void EXIT()
    {
        // The scene is loaded by name, so it must be included in the build.
        SceneManager.LoadScene("Menu");

    }
    public void BACK()
    {

        settingstxt.SetActive(false);
        volumeslider.SetActive(false);
        graphics.SetActive(false);
        menutxt.SetActive(true);
        resume.SetActive(true);
        settings.SetActive(true);
        exit.SetActive(true);
        back.SetActive(false);
    }

    public void MENUAC()
    {


        shopbutton.SetActive(false);
        menuacbuton.SetActive(false);
        menu.SetActive(true);
        Time.timeScale = 0f;
    }



    public void SETVOLUME(float volume)
    {
        // The value goes to the mixer unchanged, so the slider range must match the units of the
        // mixer's exposed "volume" parameter.
        audioMixer.SetFloat("volume", volume);
        PlayerPrefs.SetFloat("AnaSes", volume);
        // Saving on every call writes each slider step to storage immediately.
        PlayerPrefs.Save();

    }
    public void SETVOLUMEMUSIC(float volumemusic)
    {
        audioMixerMusic.SetFloat("volumemusic", volumemusic);
        PlayerPrefs.SetFloat("MuzikSes", volumemusic);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// The index refers to the project's quality level list and is the same index the dropdown is
    /// restored to in Start.
    /// </summary>
    public void SETQUALITY(int qualityIndex)
    {
        QualitySettings.SetQualityLevel(qualityIndex);
        PlayerPrefs.SetInt("Kalite", qualityIndex);
        PlayerPrefs.Save();

    }
}
