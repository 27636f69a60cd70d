/*
 * Handles restart and menu buttons. Reset and MenuyeDon show the loading object and start
 * single-mode async loads of SampleScene or Menu, polling isDone each frame. Reset also restores
 * Time.timeScale to 1. MenuyeDon first destroys the COIN-tagged object found in Start, and
 * StartScene loads SampleScene synchronously.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Restart : MonoBehaviour
{
    public GameObject SkillKontrol;
    AsyncOperation asyncLoadLevel;
    public GameObject loading;

    private void Start()
    {
        SkillKontrol = GameObject.FindGameObjectWithTag("COIN");
    }
    public void StartScene()
    {
        SceneManager.LoadScene("SampleScene");
    }
    public void Reset()
    {
       loading.SetActive(true);
       StartCoroutine(LoadLevel());
        Time.timeScale = 1f;
    }
    public void MenuyeDon()
    {
        Destroy(SkillKontrol);
        loading.SetActive(true);
        StartCoroutine(LoadMenu());
    }
    IEnumerator LoadLevel()
    {
         
        asyncLoadLevel = SceneManager.LoadSceneAsync("SampleScene", LoadSceneMode.Single);
        while (!asyncLoadLevel.isDone)
            yield return null;
    }
    IEnumerator LoadMenu()
    {

        asyncLoadLevel = SceneManager.LoadSceneAsync("Menu", LoadSceneMode.Single);
        while (!asyncLoadLevel.isDone)
            yield return null;
    }
}
