/*
 * Drives the menu scene through its public handlers and checks what it shows and what it saves.
 * Each test seeds saved values, loads the menu with Menu(), then calls MenuAtes and SkillKontrol
 * handlers directly and reads texts, active states, colours and animator flags. Run(seconds)
 * spaces the checks in time. Engine.Reset() followed by Menu() shows what a fresh start rebuilds
 * from saves alone.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The menu scene.</summary>
public class MenuTests : Play
{
    static MenuAtes Menu_ => Find<MenuAtes>();
    static SkillKontrol Skill => Find<SkillKontrol>();
    static Color ColorOf(string name) => Obj(name).GetComponent<Image>().color;

    [Fact]
    public void MenuShowsSavedStatsAndPlaysTheIntro()
    {
        // Seeds saved values so the checks below show that the menu fills its texts and turret
        // buttons from saves when it loads.
        PlayerPrefs.SetInt("Coin", 1234);
        PlayerPrefs.SetInt("gun1damage", 50);
        PlayerPrefs.SetInt("level1", 1);
        PlayerPrefs.SetInt("turret1level", 3);
        Menu();
        Assert.Equal("1234", Text("CoinText"));
        Assert.Equal("Damage 50", Text("gun1damagetxt"));
        Assert.Equal("Level 1", Text("level1txt"));
        Assert.True(On("turret1full") && !On("turret1satinal"));
        // The singleton and the object found in the scene must be the same instance, and it starts
        // with the saved 1234 coins.
        Assert.Same(SkillKontrol.singleton, Skill);
        Assert.Equal(1234, Skill.Coin);

        // The intro is timed. The sound on kırık is still silent after 0.9 seconds and playing by
        // 1.1. The panel flag turns on between 1.1 and 2.1 seconds, and the logo flag between 8.9
        // and 9.1.
        Run(0.9);
        Assert.False(Obj("kırık").GetComponent<AudioSource>().isPlaying);
        Run(0.2);
        Assert.True(Obj("kırık").GetComponent<AudioSource>().isPlaying);
        Assert.False(Obj("panel").GetComponent<Animator>().GetBool("panel"));
        Run(1);
        Assert.True(Obj("panel").GetComponent<Animator>().GetBool("panel"));
        Run(6.8);
        Assert.False(Obj("logo").GetComponent<Animator>().GetBool("logo"));
        Run(0.2);
        Assert.True(Obj("logo").GetComponent<Animator>().GetBool("logo"));
    }

    [Fact]
    public void StartShowsLoadingAndKeepsTheCoinObject()
    {
        Menu();
        var coin = Skill;
        // Pressing start shows the loading object first; the switch to SampleScene is seen after a
        // further 0.02 seconds.
        Menu_.Ates();
        Assert.True(On("loading"));
        Assert.Contains("scene: SampleScene", Host.Do("wait 0.02"));
        Assert.Equal("SampleScene", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        // The coin holder survives the scene change: the COIN-tagged object carries the same
        // SkillKontrol as in the menu, and no second copy exists.
        Assert.Same(coin, GameObject.FindGameObjectWithTag("COIN").GetComponent<SkillKontrol>());
        Assert.Single(All<SkillKontrol>());
    }

    [Fact]
    public void ScreensAndTabsToggle()
    {
        Menu();
        // Opening a screen hides the three menu buttons, and opening the other screen swaps
        // straight across.
        Menu_.YukseltmelerAc();
        Assert.True(On("YukseltmeEkrani") && !On("start") && !On("upgrades") && !On("gorevler"));
        Menu_.GorevlerAc();
        Assert.True(On("GorevEkrani") && !On("YukseltmeEkrani"));
        // Calling the same opener a second time acts as a close and brings the three buttons back.
        Menu_.GorevlerAc();
        Assert.True(!On("GorevEkrani") && On("start") && On("upgrades") && On("gorevler"));
        Menu_.YukseltmelerAc();
        Menu_.YukseltmelerAc();
        Assert.True(!On("YukseltmeEkrani") && On("start"));
        Menu_.AyarlarAc();
        Assert.True(!On("start") && !On("upgrades") && !On("gorevler"));

        // On the tabs, the selected tab's button turns white and the others turn opaque black, so
        // aletbuton goes from white back to black once skills are chosen.
        Menu_.gunupgradelerac();
        Assert.True(On("gunupgradeler") && !On("skiller") && !On("aletupgradeler"));
        Assert.Equal(Color.white, ColorOf("silahbuton"));
        Assert.Equal((Color)new Color32(0, 0, 0, 255), ColorOf("skillbuton"));
        Menu_.aletupgradelerac();
        Assert.True(On("aletupgradeler") && !On("gunupgradeler"));
        Assert.Equal(Color.white, ColorOf("aletbuton"));
        Menu_.skillerac();
        Assert.True(On("skiller") && !On("aletupgradeler"));
        Assert.Equal((Color)new Color32(0, 0, 0, 255), ColorOf("aletbuton"));
    }

    [Fact]
    public void GunUpgradesPayRaiseStatsAndSave()
    {
        PlayerPrefs.SetInt("Coin", 10000);
        Menu();
        // From 10000 coins the first gun upgrade costs 1000, leaving 9000, and the next price
        // shown becomes 2000.
        Menu_.gunupgrade1();
        Assert.Equal("9000", Text("CoinText"));
        Assert.Equal(("Damage 50", "Fire Rate  0.47", "18", "2000", "Level 1"),
            (Text("gun1damagetxt"), Text("gun1fireratetxt"), Text("gun1ammocaptxt"), Text("fiyat1txt"), Text("level1txt")));
        Menu_.gunupgrade2();
        Assert.Equal(("Damage 60", "47"), (Text("gun2damagetxt"), Text("gun2ammocaptxt")));
        Menu_.gunupgrade3();
        Assert.Equal(("Damage 80", "28"), (Text("gun3damagetxt"), Text("gun3ammocaptxt")));
        Menu_.gunupgrade4();
        Assert.Equal(("Damage 150", "Level 1"), (Text("gun4damagetxt"), Text("level4txt")));
        // The four first-level upgrades together leave 6000, so guns two to four cost 3000 between
        // them; stats, price and level are also written to saves.
        Assert.Equal(6000, SavedInt("Coin"));
        Assert.Equal((50, 18, 2000, 1), (SavedInt("gun1damage"), SavedInt("gun1ammo"), SavedInt("gun1fiyat"), SavedInt("level1")));
        Assert.Equal((60, 80, 150, 1), (SavedInt("gun2damage"), SavedInt("gun3damage"), SavedInt("gun4damage"), SavedInt("level4")));
        Assert.Equal(0.47f, PlayerPrefs.GetFloat("gun1firerate"), 3);
    }

    [Fact]
    public void TurretUpgradesPayRaiseStatsAndSave()
    {
        PlayerPrefs.SetInt("Coin", 5000);
        Menu();
        // With 5000 coins each turret's first level costs 1000, leaving 3000, and both turrets
        // show 3000 as the next price.
        Menu_.turret1upgrade();
        Assert.Equal(("Damage 40", "25", "Durability 230", "Level 1", "3000"),
            (Text("turret1damagetxt"), Text("turret1ammocaptxt"), Text("turret1durabilitytxt"), Text("turret1leveltxt"), Text("turret1fiyattxt")));
        Menu_.turret2upgrade();
        Assert.Equal(("Damage 30", "Durability 230", "3000"), (Text("turret2damagetxt"), Text("turret2durabilitytxt"), Text("turret2fiyattxt")));
        Assert.Equal("3000", Text("CoinText"));
        Assert.Equal((40, 25, 230, 1, 3000), (SavedInt("turret1damage"), SavedInt("turret1ammo"), SavedInt("turret1durability"), SavedInt("turret1level"), SavedInt("turret1fiyat")));
        Assert.Equal((30, 1, 3000), (SavedInt("turret2damage"), SavedInt("turret2level"), SavedInt("Coin")));
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("turret1firerate"), 3);
    }

    [Fact]
    public void MissionsFillUnlockAndPayOnce()
    {
        // Progress bars fill as amount over target: 1500 fills doldur1 completely, while doldur2
        // shows 0.75, so its target is 2000.
        PlayerPrefs.SetFloat("doldur1miktar", 1500);
        PlayerPrefs.SetFloat("doldur2miktar", 1500);
        PlayerPrefs.SetInt("EnYuksek", 10);
        Menu();
        Assert.Equal((1f, 0.75f), (Obj("doldur1").GetComponent<Image>().fillAmount, Obj("doldur2").GetComponent<Image>().fillAmount));
        // A full first bar hides kilit1 and shows panel4, and a best wave of 10 hides kilit4 and
        // shows panel1, while kilit2 and kilit5 stay locked.
        Assert.True(!On("kilit1") && On("panel4") && On("kilit2") && !On("panel5"));
        Assert.True(!On("kilit4") && On("panel1") && On("kilit5") && !On("panel2"));

        // Raising the third and second bars and the best wave to 30, then reloading, opens all six
        // mission panels.
        PlayerPrefs.SetFloat("doldur3miktar", 3000);
        PlayerPrefs.SetFloat("doldur2miktar", 2000);
        PlayerPrefs.SetInt("EnYuksek", 30);
        Engine.Reset();
        Menu();
        Assert.True(new[] { "panel1", "panel2", "panel3", "panel4", "panel5", "panel6" }.All(On));
        foreach (var collect in new System.Action[] { Menu_.collect1, Menu_.collect2, Menu_.collect3, Menu_.collect4, Menu_.collect5, Menu_.collect6 })
            collect();
        Run(0.1);
        // Collecting all six missions from zero coins pays 17500 in total, hides every panel and
        // saves a done flag for each mission.
        Assert.Equal("17500", Text("CoinText"));
        Assert.True(new[] { "panel1", "panel2", "panel3", "panel4", "panel5", "panel6" }.All(p => !On(p)));
        Assert.Equal((1, 1, 1, 17500), (SavedInt("gorev1yaptı"), SavedInt("gorev3yaptı"), SavedInt("gorev6yaptı"), SavedInt("Coin")));

        // The next start keeps the collected missions closed.
        Engine.Reset();
        Menu();
        Assert.True(!On("panel1") && !On("panel5") && !On("kilit3") && !On("kilit6"));
    }

    [Fact]
    public void SkillsAreBoughtEquippedAndColoured()
    {
        PlayerPrefs.SetInt("Coin", 10000);
        Menu();
        // ayıcıkPANEL starts in a translucent red (255, 0, 0, 100) before the skill is bought.
        Assert.Equal((Color)new Color32(255, 0, 0, 100), ColorOf("ayıcıkPANEL"));
        Skill.AyıcıkAL();
        Skill.handofgodAL();
        Skill.ammoAL();
        // Buying all three skills from 10000 leaves 2500, so together they cost 7500; buying
        // replaces the price and the buy button with a use button.
        Assert.Equal("2500", Text("CoinText"));
        Assert.True(On("AyıcıkKullanButon") && !On("ayıcıkSatınal") && !On("ayıcıkpara"));
        Skill.AyıcıkKullan();
        Run(0.1);
        Assert.Equal(Color.white, ColorOf("ayıcıkPANEL"));
        Assert.True(On("ayıpanel") && !On("handpanel"));
        Skill.handofgodKullann();
        Run(0.1);
        // Equipping another skill turns the previous one's panel green (32, 255, 0, 216) and shows
        // only the new skill's panel. Only the last skill equipped stays saved as in use.
        Assert.Equal((Color)new Color32(32, 255, 0, 216), ColorOf("ayıcıkPANEL"));
        Assert.True(!On("ayıpanel") && On("handpanel"));
        Skill.AmmoKullann();
        Run(0.1);
        Assert.True(!On("handpanel") && On("ammopanel"));
        Assert.Equal((1, 1, 1, 2500), (SavedInt("AyıcıkAldı"), SavedInt("handofgodAldı"), SavedInt("AmmoAldı"), SavedInt("Coin")));
        Assert.Equal((0, 0, 1), (SavedInt("AyıcıkKullan"), SavedInt("handofgodKullan"), SavedInt("AmmoKullan")));
    }

    [Fact]
    public void SkillVideosStopTheMusicAndCloseOnTimeOrButton()
    {
        Menu();
        var music = Obj("anamenumuz").GetComponent<AudioSource>();
        foreach (var (open, close, video, seconds) in new (System.Action, System.Action, string, double)[] {
            (Skill.ayiVideoac, Skill.ayiVideokapa, "AyiVideo", 13), (Skill.handVideoac, Skill.handVideokapa, "HandVideo", 8),
            (Skill.ammoVideoac, Skill.ammoVideokapa, "AmmoVideo", 13.5) })
        {
            open();
            Assert.True(On(video) && !music.isPlaying);
            // The video is still shown 0.1 seconds before its length runs out and is gone 0.1
            // seconds after, with the menu music back on.
            Run(seconds - 0.1);
            Assert.True(On(video));
            Run(0.2);
            Assert.True(!On(video) && music.isPlaying);
            open();
            close();
            Assert.True(!On(video) && music.isPlaying);
        }
    }

    [Fact]
    public void CheatAddsCoinsAndDeleteClearsEverySave()
    {
        PlayerPrefs.SetInt("level1", 2);
        Menu();
        Host.Do("SkillKontrol.Hile");
        Assert.Equal("5000", Text("CoinText"));
        Assert.Equal(5000, SavedInt("Coin"));
        Skill.PlayerPREFsil();
        Assert.Equal((0, 0), (PlayerPrefs.GetInt("Coin"), PlayerPrefs.GetInt("level1")));
    }
}
