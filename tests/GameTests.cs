/*
 * Drives the game scene through whole play situations and checks what the player would see. Each
 * case calls Game() first, then moves time forward with Run(seconds), presses controls or calls
 * methods directly or through Host.Do command strings, and checks with On(name) for active objects
 * and Text(name) for labels. Enemy(kind, x, z) places an enemy of a given kind, and Aim(x, y) sets
 * the aim direction. The static properties below look each script up again through Find on every
 * use, so they still work after a scene reload.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The game scene, reached from the menu.</summary>
public class GameTests : Play
{
    static PlayerMovement Movement => Find<PlayerMovement>();
    static SilahKontrol Guns => Find<SilahKontrol>();
    static ShopKontrol Shop => Find<ShopKontrol>();
    static ParaKontrol Money => Find<ParaKontrol>();
    static PlayerHealth Health => Find<PlayerHealth>();
    static Spawn Waves => Find<Spawn>();

    [Fact]
    public void SticksMoveTurnAndFire()
    {
        Game();
        // The floating stick's background stays hidden until it is touched, and it hides again
        // once released (see the later check).
        Assert.False(On("background"));
        Host.Do("FloatingJoystick.OnPointerDown 300 200");
        Host.Do("FloatingJoystick.OnDrag 300 300");
        Run(1);
        // A drag of 100 pixels up from the touch point moves the player along +z. The range allows
        // for the speed and start-up within one second, and ends near 6 units.
        Assert.InRange(Player.transform.position.z, 5.5f, 6.5f);
        Assert.True(Player.GetComponent<Animator>().GetBool("kos"));
        Assert.False(Movement.Ates);

        // Pressing the fire stick without dragging is enough to set Ates. Within 0.5 s it also
        // turns the player to face +x while the move stick is still held.
        Host.Do("FixedJoystick.OnPointerDown 1700 200");
        Run(0.5);
        Assert.True(Movement.Ates);
        Assert.True(Player.transform.forward.x > 0.99f);
        Assert.True(Player.GetComponent<Animator>().GetBool("solKos"));
        Host.Do("FixedJoystick.OnPointerUp 0 0");
        Host.Do("FloatingJoystick.OnPointerUp 0 0");
        var stop = Player.transform.position;
        Run(0.1);
        // Releasing both sticks stops movement at once: the position stays exactly the same over
        // the next 0.1 s.
        Assert.Equal(stop, Player.transform.position);
        Assert.False(On("background"));
        Assert.False(Movement.Ates);
        Assert.False(Player.GetComponent<Animator>().GetBool("solKos"));

        Aim(0f, 1f);
        Host.Do("FloatingJoystick.OnPointerDown 300 200");
        Host.Do("FloatingJoystick.OnDrag 400 100");
        Run(0.1);
        // With the aim pointing to +z and a drag toward the lower right, the backward-diagonal
        // flag is chosen instead of the plain run flag.
        Assert.True(Player.GetComponent<Animator>().GetBool("sagGericapraz") && !Player.GetComponent<Animator>().GetBool("sagKos"));
    }

    [Fact]
    public void RollSlowAndFallRecover()
    {
        Game();
        Movement.Takla();
        Find<FloatingJoystick>().OnDrag(new UnityEngine.EventSystems.PointerEventData { position = new Vector2(100f, 0f) });
        Run(0.5);
        Assert.True(!On("namlular") && Player.GetComponent<Animator>().GetBool("Takla"));
        // While Takla runs and before TaklaEvent fires, the drag to the right does not move the
        // player, so x stays at exactly 0.
        Assert.Equal(0f, Player.transform.position.x);
        Host.Do("PlayerMovement.TaklaEvent");
        Run(0.3);
        Assert.True(!On("namlular") && Player.transform.position.x > 0f);
        Run(0.2);
        // namlular comes back between 0.3 and 0.5 s after TaklaEvent.
        Assert.True(On("namlular"));

        Movement.Slowla();
        // Slowla drops speed to 4 and starts the burn sound. Speed returns to 7 within 0.9 s.
        Assert.Equal(4f, Movement.speed);
        Assert.True(Obj("yanmasesobje").GetComponent<AudioSource>().isPlaying);
        Run(0.9);
        Assert.Equal(7f, Movement.speed);

        Movement.Dus = true;
        Obj("namlular").SetActive(false);
        Run(2.1);
        // Dus holds for at least 2.1 s. It clears, and namlular is turned back on, by 2.3 s.
        Assert.True(Movement.Dus);
        Run(0.2);
        Assert.True(!Movement.Dus && On("namlular"));
    }

    [Fact]
    public void CameraFollowsAndPortalTurns()
    {
        Game();
        Player.transform.position = new Vector3(3f, 0f, 4f);
        Run(0.1);
        var camera = GameObject.FindGameObjectWithTag("MainCamera").transform.position;
        // The camera keeps an offset of (0, 15, -10) from the player: the player at (3, 0, 4)
        // gives (3, 15, -6).
        Assert.Equal((3f, 15f, -6f), (camera.x, camera.y, camera.z));
        Assert.InRange(Obj("Portal").transform.rotation.z, 0.05f, 0.2f);
    }

    [Fact]
    public void PistolShootsCountsDownAndReloads()
    {
        Game();
        var zombi = Enemy(0, 0f, 5f);
        Aim(0f, 1f);
        Run(0.6);
        // In 0.6 s of firing the pistol gets exactly one shot off: the magazine goes from 15 to 14
        // and the enemy's health from 100 to 60.
        Assert.Equal("14 /", Text("pistolMermi"));
        Assert.Equal(60, zombi.currentHealth);
        Find<FixedJoystick>().OnPointerUp(null);
        Find<pistolAtes>().anlıkMermi = 0;
        Run(1.5);
        Assert.True(Find<pistolAtes>().reloading && On("reloadbuton"));
        // At 1.5 s the reload bar is about half full. The reload ends before 3.1 s, when the
        // magazine shows 15 again and the button hides.
        Assert.InRange(Obj("reloadbuton").GetComponent<Image>().fillAmount, 0.45f, 0.55f);
        Run(1.6);
        Assert.Equal("15 /", Text("pistolMermi"));
        Assert.False(On("reloadbuton"));
    }

    [Fact]
    public void SmgAndRifleFireFromTheirUpgradesAndReloadFromTheReserve()
    {
        // The saved upgrade sets the SMG hit to 70, so one hit takes the enemy from 100 to 30.
        // Both SMG magazine labels show the same count.
        PlayerPrefs.SetInt("gun2damage", 70);
        Game();
        Guns.SmgSec();
        Run(0.4);
        Assert.Equal(("40 /", "80"), (Text("smgMermi"), Text("smgToplam")));
        var zombi = Enemy(0, 0f, 5f);
        Aim(0f, 1f);
        Run(0.05);
        Find<FixedJoystick>().OnPointerUp(null);
        Assert.Equal((30, "39 /", "39 /"), (zombi.currentHealth, Text("smgMermi"), Text("smgMermi2")));
        Find<Ates>().anlıkMermi = 0;
        Guns.ReloadButon();
        Run(0.1);
        // Reloading an empty 40-round magazine takes 40 from the reserve of 80 at the moment of
        // the press. The magazine label only refills after the 2 s wait.
        Assert.Equal(("40", "40"), (Text("smgToplam"), Text("smgToplam2")));
        Run(2);
        Assert.Equal("40 /", Text("smgMermi"));

        Guns.AK47Sec();
        Run(0.4);
        var rifle = Find<Ak47Ates>();
        // The rifle's upgrade values come from its defaults here: a hit of 60, a 25-round magazine
        // and 0.2 s between shots. One hit therefore kills the enemy left at 30.
        Assert.Equal((60, 25, 0.2f, "25 /"), (rifle.hasar, rifle.maxMermi, rifle.firerate, Text("rifleMermi")));
        Aim(0f, 1f);
        Run(0.05);
        Assert.True(zombi.isDead);
        Assert.Equal("24 /", Text("rifleMermi"));
    }

    [Fact]
    public void ShotgunFiresAndRedPanelsWhenEmpty()
    {
        PlayerPrefs.SetInt("gun4damage", 30);
        Game();
        Guns.PompaliSec();
        Run(0.4);
        var zombi = Enemy(0, 0f, 5f);
        Aim(0f, 1f);
        Run(0.9);
        // The upgraded shotgun at 30 takes the enemy from 100 to 70 and uses one of its 5 shells.
        Assert.Equal((70, "4 /"), (zombi.currentHealth, Text("shotgunMermi")));
        Find<FixedJoystick>().OnPointerUp(null);
        var shotgun = Find<PompaliAtes>();
        shotgun.anlıkMermi = 0;
        shotgun.ToplamMermi = 7;
        Host.Do("SilahKontrol.ReloadButon");
        // The reserve is taken at the press: 7 minus a full 5 leaves 2. After 3.1 s the shells are
        // loaded.
        Assert.Equal(2, shotgun.ToplamMermi);
        Run(3.1);
        Assert.Equal(5, shotgun.anlıkMermi);
        shotgun.anlıkMermi = 0;
        Run(1.1);
        // With only 2 left in the reserve, a reload loads 2 and empties the reserve.
        Assert.Equal((2, 0), (shotgun.anlıkMermi, shotgun.ToplamMermi));
        shotgun.anlıkMermi = 0;
        Run(0.1);
        // Both shotgun panels turn translucent red once the magazine and the reserve are both
        // empty.
        Assert.Equal((Color)new Color32(255, 0, 0, 66), Guns.shotgunpanel.color);
        Assert.Equal((Color)new Color32(255, 0, 0, 66), Guns.shotgunpanel2.color);
    }

    [Fact]
    public void SwitchingWeaponsBuyingAmmoAndReloading()
    {
        Game();
        Guns.SmgSec();
        Assert.True(Guns.SMG.activeSelf && !Guns.PISTOL.activeSelf && !On("pistolnamlu"));
        Assert.Equal(Guns.secildirenk, Guns.smgpanel.color);
        Assert.Equal(Guns.normalrenk, Guns.pistolpanel.color);
        Run(0.4);
        Assert.True(On("smgnamlu"));
        Guns.AK47Sec();
        Assert.True(Guns.AK47.activeSelf && !Guns.SMG.activeSelf);
        Guns.PompaliSec();
        Guns.PistolSec();
        Assert.True(Guns.PISTOL.activeSelf && !Guns.Shotgun.activeSelf);

        Guns.SmgMermiSatınal();
        // With no money, buying SMG ammo leaves the reserve at 80.
        Assert.Equal(80, Guns.smgscr.ToplamMermi);
        Money.HILE();
        Guns.SmgMermiSatınal();
        Guns.RifleMermiSatınal();
        Guns.PompaliMermiSatınal();
        // The cheat adds 5000 (5050 - 50 in the money case), so the three ammo buys cost 350
        // together. The SMG buy adds 50, from 80 to 130.
        Assert.Equal((130, 100, 20, 4650), (Guns.smgscr.ToplamMermi, Guns.rifleates.ToplamMermi, Guns.pompaliates.ToplamMermi, Money.para));
        Assert.Equal(("130", "130", "100", "20"), (Text("smgToplam"), Text("smgToplam2"), Text("rifleToplam"), Text("shotgunToplam")));

        Guns.pistolscr.anlıkMermi = 10;
        Guns.ReloadButon();
        Run(0.1);
        Assert.True(Guns.pistolscr.reloading);
        Guns.SmgSec();
        // Switching weapons is refused while the pistol is reloading.
        Assert.False(Guns.SMG.activeSelf);

        var events = Find<ReloadEvent>();
        events.gerceksarjor.SetActive(false);
        Host.Do("ReloadEvent.SarjorKapa");
        Assert.True(!events.sarjor.activeSelf && events.gerceksarjor.activeSelf);
        Host.Do("ReloadEvent.SarjorAc");
        Assert.True(events.sarjor.activeSelf);
        Host.Do("ReloadEvent.PistolSarjorKapa");
        Assert.False(events.pistolsarjor.activeSelf);
        Host.Do("ReloadEvent.PistolSarjorAc");
        Assert.True(events.pistolsarjor.activeSelf);
    }

    [Fact]
    public void MoneyShowsKillsPayAndCheatAdds()
    {
        Game();
        Assert.Equal("0$", Text("paraText"));
        Enemy(0, 0f, 5f);
        Run(0.05);
        All<EnemyHealth>().Single().TakeDamage(100);
        Host.Do("ParaKontrol.HILE");
        // A kill pays 50, and HILE adds 5000 on top.
        Assert.Equal("5050$", Text("paraText"));
    }

    [Fact]
    public void ShopStopsTimeAndSells()
    {
        Game();
        Shop.ShopAc();
        Assert.True(On("shop") && On("anashop") && !On("yerlestirButon"));
        Assert.Equal(0f, Time.timeScale);
        Shop.SilahlarAc();
        Assert.True(On("silahlarshop") && !On("anashop"));
        Shop.AletlerAc();
        Assert.True(On("aletlershop"));
        Shop.SatınAlSmg();
        Assert.False(Shop.smgAldı);
        Money.para = 10000;
        for (int i = 0; i < 6; i++) Shop.BombaSatınal();
        // Only five bombs are bought out of six presses. At 100 each this leaves 9500 of 10000.
        Assert.Equal(("5/5", 9500), (Text("anlıkBombatxt"), Money.para));
        Shop.SatınAlSmg();
        Shop.SatınAlAK47();
        Shop.SatınAlShotgun();
        Shop.SatınAlTurret1();
        Shop.SatınAlTurret2();
        // The three guns and two turrets cost 5300 together (9500 to 4200). The SMG price label
        // turns into a tick once bought.
        Assert.Equal((4200, "  ✓ ", "1", "1"), (Money.para, Text("smgparatext"), Text("Turret1Adet"), Text("Turret2Adet")));
        Assert.True(On("kullanbutton") && On("kullanbutton2") && On("SmgMermiAl") && !On("satınalbutton") && On("ShotgunMermiAl"));

        // Each use button puts a gun in or out of slot 1 or 2: (press, shown, hidden).
        foreach (var (press, shown, hidden) in new (System.Action, string, string)[] {
            (Shop.KullanSmg2, "smgUI2", "kullanbutton2"), (Shop.KullanmaSmg2, "kullanbutton2", "smgUI2"),
            (Shop.KullanAk, "akUI", "ak47kullanbutton"), (Shop.KullanSmg, "smgUI", "akUI"), (Shop.KullanmaSmg, "kullanbutton", "smgUI"),
            (Shop.KullanAk, "ak47kullanmabutton", "smgUI"), (Shop.KullanmaAk, "ak47kullanbutton", "akUI"),
            (Shop.KullanAk2, "akUI2", "ak47kullanbutton2"), (Shop.KullanmaAk2, "ak47kullanbutton2", "akUI2"),
            (Shop.KullanShotgun2, "shotgunUI2", "Shotgunkullanbutton2"), (Shop.KullanmaShotgun2, "Shotgunkullanbutton2", "shotgunUI2"),
            (Shop.KullanShotgun, "shotgunUI", "Shotgunkullanbutton") })
        {
            press();
            Assert.True(On(shown) && !On(hidden), shown + " / " + hidden);
        }
        Guns.PompaliSec();
        Shop.KullanmaShotgun();
        // Taking the selected shotgun out of its slot switches back to the pistol.
        Assert.True(!On("shotgunUI") && Shop.PISTOL.activeSelf && !Shop.Shotgun.activeSelf && !Shop.shotgunKullan);
        Shop.ShopAc();
        // A second ShopAc closes the shop and starts time again.
        Assert.True(!On("shop") && On("yerlestirButon"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void DevicesArePlacedWhenHeld()
    {
        Game();
        Host.Do("TurretKoy.CihazlarGizle");
        Assert.False(On("Cihazlar"));
        Host.Do("TurretKoy.CihazlarGizle");
        Host.Do("TurretKoy.TurretKoymaAc");
        Assert.True(On("Cihazlar") && On("seciliKoyabilir"));
        // With no turrets owned, Yerlestir places nothing and the selection marker stays on.
        Host.Do("TurretKoy.Yerlestir");
        Assert.True(On("seciliKoyabilir"));
        Shop.Turret1Sayisi = 1;
        Host.Do("TurretKoy.Yerlestir");
        Assert.Equal(("0", false), (Text("Turret1Adet"), On("seciliKoyabilir")));
        // With one turret owned, placing it uses it up and sets it down at z = 2.
        Assert.Equal(2f, Obj("TurretYuva(Clone)").transform.position.z);

        Shop.Turret2Sayisi = 1;
        Host.Do("digerKoyabilir.SetActive true");
        Host.Do("TurretKoy.Yerlestir");
        Assert.Equal(("0", false), (Text("Turret2Adet"), On("digerKoyabilir")));
        Assert.NotNull(Obj("ElektrikTuzak(Clone)"));
    }

    [Fact]
    public void TurretShootsTheNearestEnemyAndWearsOut()
    {
        PlayerPrefs.SetInt("turret1damage", 40);
        Game();
        Shop.Turret1Sayisi = 1;
        Find<TurretKoy>().TurretKoymaAc();
        Find<TurretKoy>().Yerlestir();
        var far = Enemy(0, 0f, 11.5f);
        var near = Enemy(0, 0f, 8f);
        Run(1.2);
        // With a hit of 40, the enemy at 8 is hit twice (100 to 20) in 1.2 s. The enemy at 11.5 is
        // not hit at all.
        Assert.Equal((20, 100), (near.currentHealth, far.currentHealth));
        var turret = Find<Turret>();
        Assert.Equal(18, turret.AnlıkMermi);

        turret.AnlıkMermi = 0;
        Run(1);
        // An empty turret shows the out-of-ammo animation. Within the next 1.5 s it refills and
        // kills the near enemy, ending at 18 rounds again.
        Assert.True(Obj("TurretKafa").GetComponent<Animator>().GetBool("MermiBitti"));
        Assert.Equal(0, turret.AnlıkMermi);
        Run(1.5);
        Assert.True(near.isDead);
        Assert.Equal(18, turret.AnlıkMermi);

        turret.can = 21;
        Run(1.5);
        // At 21 health the turret smokes. At 0 it is removed and leaves an explosion.
        Assert.NotNull(Obj("Duman(Clone)"));
        turret.can = 0;
        Run(0.05);
        Assert.Empty(All<Turret>());
        Assert.NotNull(Obj("Patlama(Clone)"));
    }

    [Fact]
    public void WaveSpawnsEndsAndNextWaveStarts()
    {
        PlayerPrefs.SetInt("Coin", 100);
        Game();
        Run(6.9);
        // The start text is up at 6.9 s and gone by 9 s. Four enemies are out by then, and a fifth
        // by 10.1 s.
        Assert.True(On("starttext"));
        Run(2.1);
        Assert.False(On("starttext"));
        Assert.Equal(4, All<EnemyHealth>().Length);
        Run(1.1);
        // Counts alive plus killed, so the check holds whether or not the fifth enemy is already
        // down.
        Assert.Equal(5, All<EnemyHealth>().Length + (int)Waves.toplamvurulanzombi);
        // Enemies appear on a spawn point, within 0.01 of it.
        Assert.Contains(Waves.spawnPoints, p => Vector3.Distance(p.position, All<EnemyHealth>()[0].transform.position) < 0.01f);
        foreach (var enemy in All<EnemyHealth>()) enemy.TakeDamage(1000);
        Health.currentHealth = 50;
        Run(0.05);
        Assert.Equal("0", Text("sayac"));
        Run(2);
        // Clearing the wave adds 200 to the saved Coin (100 to 300) and saves 5 kills in both
        // totals. Health is reset from 50 to 100.
        Assert.Equal((300, 5, 5), (SavedInt("Coin"), (int)PlayerPrefs.GetFloat("toplamvurulanzombi"), (int)PlayerPrefs.GetFloat("doldur1miktar")));
        Assert.Equal((100f, "wave 2", true), (Health.currentHealth, Text("wavetext"), On("wavebutton")));

        Host.Do("Spawn.NextWave");
        // NextWave raises the wave size to 10, shows it on the counter and sets the ulti amount to
        // 50. One enemy is out within 2 s.
        Assert.Equal((false, 10, "10", 50), (On("wavebutton"), Waves.maxzombie, Text("sayac"), Player.GetComponent<GrenadeMove>().UltiAmount));
        Run(2);
        Assert.Single(All<EnemyHealth>());
    }

    [Fact]
    public void EnemiesBiteExplodeShockAndBreak()
    {
        Game();
        var zombi = Enemy(0, 0f, 0.5f);
        Run(0.05);
        // An enemy at 0.5 bites for 10. Stepping away and back within 0.2 s does not bite again,
        // but after 0.5 s away it does.
        Assert.Equal(90f, Health.currentHealth);
        zombi.transform.position = new Vector3(0f, 0f, 3f);
        Run(0.1);
        zombi.transform.position = new Vector3(0f, 0f, 0.5f);
        Run(0.1);
        Assert.Equal(90f, Health.currentHealth);
        zombi.transform.position = new Vector3(0f, 0f, 3f);
        Run(0.5);
        zombi.transform.position = new Vector3(0f, 0f, 0.5f);
        Run(0.05);
        Assert.Equal(80f, Health.currentHealth);

        zombi.TakeDamage(100);
        // A kill leaves body parts behind and moves the wave counter to 1.
        Assert.NotNull(Obj("ZombiParca(Clone)"));
        Run(0.05);
        Assert.Empty(All<ZombiDamage>());
        Assert.Equal(1, Waves.wavekontrol);

        var patla = Enemy(1, 0f, -5f);
        Run(2);
        Assert.True(patla.transform.position.z > -3.5f && !patla.isDead);
        Run(2);
        // Kind 1 walks in and explodes without being counted as dead. It deals 50, adds to the
        // wave count and pays 100.
        Assert.Equal((50f, 2, 100), (Health.currentHealth, Waves.wavekontrol, Money.para));
        Assert.NotNull(Obj("Patlama(Clone)"));

        var menzil = Enemy(2, 0f, 6f);
        Run(0.05);
        menzil.transform.rotation = Quaternion.LookRotation(new Vector3(1f, 0f, 0f));
        Host.Do("MenzilSaldiriEvent.AtesAt");
        Run(0.5);
        // Kind 2 hits for 10 through AtesAt even after being turned to face +x.
        Assert.Equal(40f, Health.currentHealth);

        menzil.TakeDamage(100);
        Health.currentHealth = 100;
        var tank = Enemy(3, 0f, 10f);
        Run(1.2);
        Assert.True(tank.GetComponent<Animator>().GetBool("zipla"));
        // Kind 3 jumps to within 4.1 of the player. Its shock wave deals 20 and knocks the player
        // down, and the wave object is gone within a second.
        Assert.True(Vector3.Distance(tank.transform.position, Player.transform.position) <= 4.1f);
        Host.Do("tankzombi.ShockWaveAc");
        Run(0.1);
        Assert.Equal(80f, Health.currentHealth);
        Assert.True(Movement.Dus && !On("namlular"));
        Run(1);
        Assert.False(On("şokdalgası"));

        Run(3);
        Assert.True(tank.GetComponent<Animator>().GetBool("zipla"));
        Assert.True(Vector3.Distance(tank.transform.position, Player.transform.position) <= 4.1f);
        int full = tank.currentHealth;
        Aim(0f, 1f);
        Run(1);
        // The jump repeats within the next 3 s, and the tank can be damaged by aimed fire.
        Assert.True(tank.currentHealth < full);
    }

    [Fact]
    public void DeathOpensTheScreenShowsAnAdAndSavesTheBestWave()
    {
        Game();
        int shown = GoogleMobileAds.Api.InterstitialAd.Shown, loaded = GoogleMobileAds.Api.InterstitialAd.Loaded;
        Waves.WaveSayisi = 4;
        Health.TakeDamage(100);
        Assert.False(Movement.enabled);
        Run(1.9);
        // The death screen opens between 1.9 and 2.1 s after a lethal hit. It stops time, shows
        // and loads one ad, and saves 4 as the best wave.
        Assert.False(On("olumEkranı"));
        Run(0.2);
        Assert.True(On("olumEkranı"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal((shown + 1, loaded + 1), (GoogleMobileAds.Api.InterstitialAd.Shown, GoogleMobileAds.Api.InterstitialAd.Loaded));
        Assert.Equal(("4 WAVE", 4), (Text("Enyuksekwavetxt"), SavedInt("EnYuksek")));
        Assert.Equal("0/100", Text("Cantxt"));
    }

    [Fact]
    public void PauseMenuAndSettingsSave()
    {
        Game();
        var menu = Find<MenuKontrol>();
        Host.Do("MenuKontrol.MENUAC");
        Assert.True(On("menu") && !On("shopbutton") && !On("menuacbuton"));
        Assert.Equal(0f, Time.timeScale);
        menu.SETTINGS();
        Assert.True(On("settingstxt") && On("volumeslider") && On("graphics") && On("back") && !On("resume") && !On("menutxt"));
        menu.BACK();
        Assert.True(!On("settingstxt") && On("resume") && On("exit") && !On("back"));
        // The volume and quality calls set the mixers and quality level at once, and they also
        // save them under AnaSes, MuzikSes and Kalite.
        Host.Do("MenuKontrol.SETVOLUME -20");
        Host.Do("MenuKontrol.SETVOLUMEMUSIC -10");
        Host.Do("MenuKontrol.SETQUALITY 2");
        Assert.True(menu.audioMixer.GetFloat("volume", out var volume) && volume == -20f);
        Assert.True(menu.audioMixerMusic.GetFloat("volumemusic", out var music) && music == -10f);
        Assert.Equal(2, QualitySettings.GetQualityLevel());
        PlayerPrefs.FilePath = PlayerPrefs.FilePath;
        Assert.Equal((-20f, -10f, 2), (PlayerPrefs.GetFloat("AnaSes"), PlayerPrefs.GetFloat("MuzikSes"), PlayerPrefs.GetInt("Kalite")));
        menu.RESUME();
        Assert.True(!On("menu") && On("shopbutton"));
        Assert.Equal(1f, Time.timeScale);
        // EXIT switches to the Menu scene.
        Assert.Contains("scene: Menu", Host.Do("MenuKontrol.EXIT"));
    }

    [Fact]
    public void RestartReloadsAndMenuReturnDropsTheCoinObject()
    {
        Game();
        var oldPlayer = Player;
        Time.timeScale = 0f;
        Find<Restart>().Reset();
        Assert.True(On("loading"));
        // Reset works with time stopped: after 0.02 s the scene has reloaded with a new player and
        // time running again.
        Assert.Contains("scene: SampleScene", Host.Do("wait 0.02"));
        Assert.True(oldPlayer == null && Player != null);
        Assert.Equal(1f, Time.timeScale);

        var coin = SkillKontrol.singleton;
        Assert.Contains("scene: Menu", Host.Do("Restart.MenuyeDon"));
        // Going back to the menu replaces the coin singleton, and only one copy exists afterwards.
        Assert.True(coin == null && SkillKontrol.singleton != null);
        Assert.Single(All<SkillKontrol>());

        Host.Do("MenuAtes.Ates");
        Find<Restart>().StartScene();
        Assert.Contains("scene: SampleScene", Host.Do("wait 0.02"));
    }
}
