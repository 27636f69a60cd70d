/*
 * Checks the game's limits, refusals and edge cases one part at a time: upgrade caps, purchases
 * without enough coins, carried-over mission counts, placement blocking, reloads, joystick maths,
 * wave makeup, deaths, saved settings and Host command errors. Each test seeds saves and starts
 * with Menu() or Game(). It then sets public fields directly to reach a case and reads the results
 * through scene texts, active states and saves.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>The rules, refusals and branches the jobs rest on, by part.</summary>
public class RuleTests : Play
{
    static ParaKontrol Money => Find<ParaKontrol>();
    static Spawn Waves => Find<Spawn>();

    [Fact]
    public void Upgrades_StopAtLevelThreeAndAreRefusedWithoutCoins()
    {
        PlayerPrefs.SetInt("Coin", 15500);
        Menu();
        var menu = Find<MenuAtes>();
        // Four calls on one gun: from 15500, three upgrades cost 6000 and leave 9500. The fourth
        // call is refused at level 3, and the price text stays at 4000.
        for (int i = 0; i < 4; i++) menu.gunupgrade2();
        Assert.Equal((3, "9500", "4000"), (menu.level2, Text("CoinText"), Text("fiyat2txt")));
        Assert.Equal("Fire Rate 0.08", Text("gun2fireratetxt"));
        Assert.True(On("full2") && !On("satinal2"));
        // Turret 1 takes 9000 for its three levels, 1000, 3000 and 5000 going by the prices shown,
        // which leaves 500. The fourth call is refused and the price text shows 7000.
        for (int i = 0; i < 4; i++) menu.turret1upgrade();
        Assert.Equal((500, "7000"), (SavedInt("Coin"), Text("turret1fiyattxt")));
        Assert.True(On("turret1full") && !On("turret1satinal"));
        // With 500 left, both upgrades are refused, their levels stay 0 and no coins are taken.
        menu.gunupgrade1();
        menu.turret2upgrade();
        Assert.Equal((0, 0, "500"), (menu.level1, SavedInt("turret2level"), Text("CoinText")));

        Engine.Reset();
        Menu();
        Assert.Equal("Fire Rate 0.08", Text("gun2fireratetxt"));
        Assert.True(On("full2") && On("turret1full") && !On("full1"));
    }

    [Fact]
    public void Skills_AreRefusedWithoutCoinsAndRestoredFromSaves()
    {
        PlayerPrefs.SetInt("Coin", 2000);
        PlayerPrefs.SetInt("handofgodAldı", 1);
        PlayerPrefs.SetInt("handofgodKullan", 1);
        Menu();
        var skill = Find<SkillKontrol>();
        // 2000 coins are too few for ammo, so nothing changes and its buy button stays.
        skill.ammoAL();
        Assert.Equal((0, "2000", true), (skill.ammoAldı, Text("CoinText"), On("ammoSatınal")));
        // Saved bought and in-use flags for hand of god are restored on load without taking any
        // coins.
        Assert.True(!On("handofgodpara") && On("handofgodKullanButton") && On("handpanel"));
        skill.handofgodKullann();
        // Ayıcık costs exactly the 2000 left, and equipping it clears hand of god's in-use flag.
        skill.AyıcıkAL();
        skill.AyıcıkKullan();
        Assert.Equal((1, 0, "0"), (skill.ayıcıkKullan, skill.handofgodKullan, Text("CoinText")));
    }

    [Fact]
    public void Missions_KillTotalCarriesOverAndUnlocksPastItsThreshold()
    {
        // A saved kill total of 998 is loaded into the spawner. Killing every enemy present after
        // 10.1 seconds raises the saved mission amount by five, to 1003.
        PlayerPrefs.SetFloat("toplamvurulanzombi", 998);
        Game();
        Assert.Equal(998f, Waves.toplamvurulanzombi);
        Run(10.1);
        foreach (var enemy in All<EnemyHealth>()) enemy.TakeDamage(1000);
        Run(2);
        Assert.True(On("wavebutton"));
        Assert.Equal(1003f, PlayerPrefs.GetFloat("doldur1miktar"));
        // Back in the menu, 1003 kills unlock the first kill mission but not the second, and the
        // next game starts counting from 1003.
        Host.Do("Restart.MenuyeDon");
        Assert.True(!On("kilit1") && On("panel4") && On("kilit2"));
        Host.Do("MenuAtes.Ates");
        Assert.Equal(1003f, Waves.toplamvurulanzombi);
    }

    [Fact]
    public void Devices_AreBlockedWhileTouchingCevre()
    {
        Game();
        var shop = Find<ShopKontrol>();
        shop.Turret1Sayisi = 1;
        var koy = Find<TurretKoy>();
        koy.TurretKoymaAc();
        // At (6, 0, -8.5) the turret touches Cevre, so placing is refused, the count stays 1 and
        // the first material stays on. At the origin, placing uses up the turret.
        Player.transform.position = new Vector3(6f, 0f, -8.5f);
        Run(0.1);
        koy.Yerlestir();
        Assert.Equal(1, shop.Turret1Sayisi);
        Assert.Same(koy.material[0], koy.GetComponent<Renderer>().sharedMaterial);
        Player.transform.position = Vector3.zero;
        Run(0.1);
        koy.Yerlestir();
        Assert.Equal(0, shop.Turret1Sayisi);
    }

    [Fact]
    public void Guns_ReloadOnlyWhatTheReserveHoldsAndSpendNothingWhenUnlimited()
    {
        Game();
        Find<SilahKontrol>().SmgSec();
        Run(0.1);
        var smg = Find<Ates>();
        // A reload moves at most what the reserve holds: a reserve of 10 refills the magazine with
        // 10 and is emptied. With an empty reserve, no reload starts.
        smg.ToplamMermi = 10;
        smg.anlıkMermi = 0;
        Run(2.2);
        Assert.Equal((10, 0, "0"), (smg.anlıkMermi, smg.ToplamMermi, Text("smgToplam")));
        smg.anlıkMermi = 0;
        Run(3);
        Assert.Equal((0, false), (smg.anlıkMermi, smg.reloading));

        smg.anlıkMermi = 5;
        // With unlimited ammo the magazine stays at 5 and the count text changes to the infinity
        // form.
        Player.GetComponent<GrenadeMove>().sinirsizmermi = true;
        Aim(0f, 1f);
        Run(1);
        Assert.Equal((5, "∞ /"), (smg.anlıkMermi, Text("smgMermi")));
    }

    [Fact]
    public void Joystick_ModeDropsAnAxisAndLongDragsAreCapped()
    {
        Game();
        var stick = Find<FloatingJoystick>();
        // The outputs are the drag offset divided by 100 and capped at length 1. An offset of
        // (300, 400) becomes (3, 4), length 5, and is scaled down to (0.6, 0.8). An offset of (50,
        // 50) gives 0.5 on each axis; a mode then zeroes one axis without rescaling the other.
        stick.OnPointerDown(new PointerEventData { position = new Vector2(300f, 200f) });
        stick.OnDrag(new PointerEventData { position = new Vector2(600f, 600f) });
        Assert.Equal((0.6f, 0.8f), (stick.Horizontal, stick.Vertical));
        stick.joystickMode = JoystickMode.Horizontal;
        stick.OnDrag(new PointerEventData { position = new Vector2(350f, 250f) });
        Assert.Equal((0.5f, 0f), (stick.Horizontal, stick.Vertical));
        stick.joystickMode = JoystickMode.Vertical;
        stick.OnDrag(new PointerEventData { position = new Vector2(350f, 250f) });
        Assert.Equal((0f, 0.5f), (stick.Horizontal, stick.Vertical));
    }

    /// <summary>
    /// Tanks appear from wave 3 on and a second one joins at wave 6; in every case spawnsayac
    /// reaches 5.
    /// </summary>
    [Theory]
    [InlineData(2, 0)]
    [InlineData(3, 1)]
    [InlineData(6, 2)]
    public void Waves_BringTanksEveryThirdWaveAndOneMoreFromTheSixth(int wave, int tanks)
    {
        Game();
        Waves.WaveSayisi = wave;
        Run(10.1);
        Assert.Equal(tanks, All<tankzombi>().Length);
        Assert.Equal(5, Waves.spawnsayac);
    }

    [Fact]
    public void Waves_GasComesEveryFifthWave()
    {
        Game();
        // Wave 4 brings no gas and wave 5 does; after 10.1 seconds the gas is still on but its
        // warning text is hidden.
        Waves.WaveSayisi = 4;
        Waves.NextWave();
        Assert.False(On("gaz"));
        Waves.WaveSayisi = 5;
        Waves.NextWave();
        Assert.True(On("gaz") && On("gaztext"));
        Run(10.1);
        Assert.True(On("gaz") && !On("gaztext"));
    }

    [Fact]
    public void Enemies_DieOnceAndGainTheWaveBonus()
    {
        Game();
        // With artcakcan at 20 the enemy starts with 120 health. A second lethal hit counts for
        // nothing more, so the kill counters, wave counters and money change only once, and the
        // collider is turned off.
        Waves.artcakcan = 20;
        var zombi = Enemy(0, 0f, 5f);
        Run(0.05);
        Assert.Equal(120, zombi.currentHealth);
        zombi.TakeDamage(120);
        zombi.TakeDamage(120);
        Assert.Equal((4, 1f, 1, 50), (Waves.sayimsayac, Waves.toplamvurulanzombi, Waves.wavekontrol, Money.para));
        Assert.False(zombi.GetComponent<CapsuleCollider>().enabled);
    }

    [Fact]
    public void Tank_StopsChasingWhileInTheAir()
    {
        Game();
        var tank = Enemy(3, 0f, 20f);
        Run(0.05);
        // While HavadaAc holds, the tank stays within 2.1 of the origin even though the player has
        // moved 20 along x; after HavadaKapa it passes x = 5 within a second.
        Host.Do("tankzombi.HavadaAc");
        Player.transform.position = new Vector3(20f, 0f, 0f);
        Run(3.5);
        Assert.True(tank.transform.position.magnitude < 2.1f);
        Host.Do("tankzombi.HavadaKapa");
        Run(1);
        Assert.True(tank.transform.position.x > 5f);
    }

    [Fact]
    public void Death_KeepsAHigherBestWave()
    {
        PlayerPrefs.SetInt("EnYuksek", 5);
        Game();
        // Dying at wave 3 keeps the saved best of 5 in both the text and the save.
        Waves.WaveSayisi = 3;
        Find<PlayerHealth>().TakeDamage(150);
        Run(2.1);
        Assert.Equal(("5 WAVE", 5), (Text("Enyuksekwavetxt"), PlayerPrefs.GetInt("EnYuksek")));
    }

    [Fact]
    public void Settings_AreRestoredAtStart()
    {
        // At start, the saved volumes and quality are pushed into the sliders, the dropdown, the
        // quality level and both audio mixers.
        PlayerPrefs.SetFloat("AnaSes", -15f);
        PlayerPrefs.SetFloat("MuzikSes", -5f);
        PlayerPrefs.SetInt("Kalite", 1);
        Game();
        var menu = Find<MenuKontrol>();
        Assert.Equal((-15f, -5f, 1, 1), (menu.anasesslider.value, menu.muziksesslider.value, menu.dropdown.value, QualitySettings.GetQualityLevel()));
        Assert.True(menu.audioMixer.GetFloat("volume", out var volume) && volume == -15f);
        Assert.True(menu.audioMixerMusic.GetFloat("volumemusic", out var music) && music == -5f);
    }

    [Fact]
    public void Host_AnswersMistakesAndGoesOn()
    {
        Game();
        // Host answers each bad command with a single message line, and the commands after it
        // still run.
        Assert.Equal(new[] { "no active Kapı" }, Host.Do("Kapı.Ac"));
        Assert.Equal(new[] { "no Ucur with 0 arguments on ParaKontrol" }, Host.Do("ParaKontrol.Ucur"));
        Assert.Equal(new[] { "bad arguments for MenuKontrol.SETQUALITY" }, Host.Do("MenuKontrol.SETQUALITY high"));
        Assert.Equal(new[] { "wait takes a number of seconds, as in: wait 2" }, Host.Do("wait soon"));
        Assert.Equal(new[] { "paraText: 5000$" }, Host.Do("ParaKontrol.HILE"));
        // Back in the menu, the new menu's SkillKontrol replaces the one kept from the first; the game keeps its balance.
        Host.Do("MenuKontrol.EXIT");
        Assert.Equal(new[] { "CoinText: 5000" }, Host.Do("SkillKontrol.Hile"));
        Assert.Contains("ayıcıkSatınal off", Host.Do("SkillKontrol.AyıcıkAL"));
        // Buying Ayıcık in the menu takes 2000 of the 5000 coins, so the game then starts with
        // 3000.
        Host.Do("MenuAtes.Ates");
        Assert.Equal(3000, Find<SkillKontrol>().Coin);
    }
}
