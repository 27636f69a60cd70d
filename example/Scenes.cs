// The two scenes of the game, built in code for the engine stand-in (Unity's scene files are not in
// the repository): the real scripts of src/ on GameObjects with the tags, layers and components
// they look up. Art, sound and plain UI elements are blank placeholders named after their fields.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Audio;
using UnityEngine.UI;

/// <summary>
/// When Engine.LoadNow runs one of these builders it raises Engine.loading, so no Awake or OnEnable
/// reaches a script until the whole scene exists. Fields can therefore be set after AddComponent,
/// and objects switched off by Off are skipped when the build's roots are woken.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The keys are the names a scene load asks for. Engine.LoadNow looks a name up only after
    /// destroying the old scene's root objects, and a missing key just records an error, so
    /// Register has to run before the first load.
    /// </summary>
    public static void Register()
    {
        Engine.Scenes["Menu"] = Menu;
        Engine.Scenes["SampleScene"] = Game;
    }

    /// <summary>
    /// The order is the same for each script: hand-set fields first, then Fill makes blank objects
    /// for the rest, then Off hides the ones that start closed. Off needs Fill before it, because
    /// the objects it hides are the ones Fill makes.
    /// </summary>
    static void Menu()
    {
        var canvas = new GameObject("Canvas").transform;
        // One coin balance, shown and kept by SkillKontrol, MenuAtes and MenuParaYazdır.
        var coinText = Obj("CoinText", canvas, typeof(Text), typeof(AudioSource)).GetComponent<Text>();

        var skill = new GameObject("COIN") { tag = "COIN" }.AddComponent<SkillKontrol>();
        skill.ayıcıkfiyat = 2000;
        skill.handofgodfiyat = 3000;
        skill.ammofiyat = 2500;
        skill.CoinText = coinText;
        // Fill leaves CoinText as set, because it fills only fields that are still null, and makes
        // the remaining buttons, panels and videos under the canvas.
        Fill(skill, canvas);
        Off(skill.AyıcıkKullanButon, skill.handofgodKullanButton, skill.ammoKullanButon, skill.ayıpanel, skill.handpanel,
            skill.ammopanel, skill.AyiVideo, skill.HandVideo, skill.AmmoVideo);

        var menu = new GameObject("Menu", typeof(AudioSource), typeof(Animator)).AddComponent<MenuAtes>();
        menu.CoinText = coinText;
        Fill(menu, canvas);
        Off(menu.loading, menu.YukseltmeEkrani, menu.GorevEkrani, menu.panel1, menu.panel2, menu.panel3, menu.panel4,
            menu.panel5, menu.panel6, menu.full1, menu.full2, menu.full3, menu.full4, menu.turret1full, menu.turret2full,
            menu.gunupgradeler, menu.aletupgradeler);

        // This script gets the shared coin label and no Fill, so any other engine-type field it
        // declares stays null.
        new GameObject("MenuParaYazdır").AddComponent<MenuParaYazdır>().Coin = coinText;
    }

    /// <summary>
    /// Order matters in three places here: each script's hand-set fields come before its Fill, the
    /// shotgun is filled only after SilahKontrol, and the muzzles are hidden only after every gun
    /// has been filled.
    /// </summary>
    static void Game()
    {
        var ui = new GameObject("Canvas").transform;
        // NameToLayer hands out one number per name and keeps it, so the enemies and the Cevre
        // spheres given shootable all share one layer.
        int shootable = LayerMask.NameToLayer("Shootable");

        var player = new GameObject("Player", typeof(Animator), typeof(Rigidbody), typeof(AudioSource), typeof(CapsuleCollider))
            { tag = "Player", layer = LayerMask.NameToLayer("Player") };
        var ust = Obj("Ust", player.transform, typeof(Animator));
        ust.tag = "Ust";
        Fill(ust.AddComponent<ReloadEvent>(), ust.transform);
        var namlular = Obj("namlular", player.transform);

        var movement = player.AddComponent<PlayerMovement>();
        movement.üst = ust;
        movement.namlular = namlular;
        // The move stick goes at screen point (300, 200) and the aim stick at (1600, 200); Stick
        // gives each a 200 by 200 background placed there.
        movement.joystick = Stick<FloatingJoystick>("MoveStick", ui, new Vector3(300f, 200f, 0f));
        movement.aimstick = Stick<FixedJoystick>("AimStick", ui, new Vector3(1600f, 200f, 0f));
        var health = player.AddComponent<PlayerHealth>();
        health.üst = ust;
        health.namlu = namlular;
        Fill(health, ui);
        Off(health.olumEkranı);
        Fill(player.AddComponent<ParaKontrol>(), ui);
        player.AddComponent<GrenadeMove>();

        // The four guns share the HUD's reload button; a gun's reserve text is also SilahKontrol's.
        var reloadbuton = Obj("reloadbuton", ui, typeof(Image));
        var pistol = Gun<pistolAtes>("Pistol", ust);
        pistol.player = player;
        pistol.üst = ust;
        pistol.namlular = namlular;
        pistol.reloadbuton = reloadbuton;
        pistol.anlıktext = Label("pistolMermi", ui);
        pistol.toplamtext = Label("pistolToplam", ui);
        // The blank objects go under the gun itself, so they are inactive whenever the gun is.
        Fill(pistol, pistol.transform);
        var smg = Gun<Ates>("Smg", ust);
        var rifle = Gun<Ak47Ates>("Rifle", ust);
        // Each gun gets its reserve and four labels named from the key. For "smg" that is 80
        // rounds and the labels smgMermi, smgMermi2, smgToplam and smgToplam2.
        foreach (var (gun, key, reserve) in new[] { (smg, "smg", 80), (rifle, "rifle", 50) })
        {
            gun.player = player;
            gun.reloadbuton = reloadbuton;
            gun.ToplamMermi = reserve;
            gun.anlıktext = Label(key + "Mermi", ui);
            gun.anlıktext2 = Label(key + "Mermi2", ui);
            gun.toplamtext = Label(key + "Toplam", ui);
            gun.toplamtext2 = Label(key + "Toplam2", ui);
            Fill(gun, gun.transform);
        }
        var shotgun = Gun<PompaliAtes>("Shotgun", ust);
        shotgun.player = player;
        shotgun.reloadbuton = reloadbuton;
        // Five rounds in the gun and ten in reserve. The shotgun's Fill waits until SilahKontrol
        // has made the panels the two scripts share.
        shotgun.maxMermi = 5;
        shotgun.ToplamMermi = 10;
        shotgun.anlıktext = Label("shotgunMermi", ui);
        shotgun.anlıktext2 = Label("shotgunMermi2", ui);
        shotgun.toplamtext = Label("shotgunToplam", ui);
        shotgun.toplamtext2 = Label("shotgunToplam2", ui);

        // SilahKontrol gets the guns as GameObjects, plus the reserve labels of three guns: the
        // same Text objects those guns write to.
        var silah = player.AddComponent<SilahKontrol>();
        silah.üst = ust;
        silah.pistolscr = pistol;
        (silah.PISTOL, silah.SMG, silah.AK47, silah.Shotgun) = (pistol.gameObject, smg.gameObject, rifle.gameObject, shotgun.gameObject);
        (silah.smgtoplammermitxt, silah.smgtoplammermitxt2) = (smg.toplamtext, smg.toplamtext2);
        (silah.aktoplammermitxt, silah.aktoplammermitxt2) = (rifle.toplamtext, rifle.toplamtext2);
        (silah.pompalitoplammermitxt, silah.pompalitoplammermitxt2) = (shotgun.toplamtext, shotgun.toplamtext2);
        silah.pistolnamlu = Obj("pistolnamlu", namlular.transform);
        silah.smgnamlu = Obj("smgnamlu", namlular.transform);
        silah.riflenamlu = Obj("riflenamlu", namlular.transform);
        silah.shotgunnamlu = Obj("shotgunnamlu", namlular.transform);
        // Only the pistol and pistolnamlu stay active, so the scene wakes with the pistol in hand.
        Off(silah.smgnamlu, silah.riflenamlu, silah.shotgunnamlu, silah.SMG, silah.AK47, silah.Shotgun);
        silah.normalrenk = new Color(1f, 1f, 1f, 0.26f);
        silah.secildirenk = new Color(1f, 0.8f, 0f, 0.26f);
        silah.SMGmermiFiyat = 100;
        silah.AKmermiFiyat = 150;
        silah.PompalimermiFiyat = 100;
        // This Fill has to come before the shotgun's. shotgunpanel and shotgunpanel2 are made
        // here, and the next line hands the same two objects to the shotgun.
        Fill(silah, ui);
        (shotgun.SilahArkaplan, shotgun.SilahArkaplan2) = (silah.shotgunpanel, silah.shotgunpanel2);
        Fill(shotgun, shotgun.transform);
        // The muzzle fields are made by each gun's Fill, the shotgun's only just above, so this
        // has to stay after all of them. A null passed to Off throws.
        Off(pistol.muzzle, smg.muzzle, rifle.muzzle, shotgun.muzzle);
        (movement.Smg, movement.Pistol) = (smg.gameObject, pistol.gameObject);
        // Filled last, after Smg and Pistol were set, so Fill keeps them as the real gun objects.
        Fill(movement, player.transform);

        var shop = new GameObject("Shop") { tag = "Shop" }.AddComponent<ShopKontrol>();
        // silah and shop now reference each other, and the shop takes the same four gun objects
        // that SilahKontrol holds.
        silah.shopscr = shop;
        (shop.PISTOL, shop.SMG, shop.AK47, shop.Shotgun) = (silah.PISTOL, silah.SMG, silah.AK47, silah.Shotgun);
        (shop.SmgFiyat, shop.Ak47Fiyat, shop.ShotgunFiyat) = (1000, 2000, 1500);
        (shop.Turret1Fiyat, shop.Turret2Fiyat, shop.BombaFiyat) = (500, 300, 100);
        Fill(shop, ui);
        Off(shop.shop, shop.silahlarshop, shop.aletlershop, shop.kullanbutton, shop.kullanmabutton, shop.kullanbutton2,
            shop.kullanmabutton2, shop.ak47kullanbutton, shop.ak47kullanbutton2, shop.ak47kullanmabutton,
            shop.ak47kullanmabutton2, shop.Shotgunkullanbutton, shop.Shotgunkullanbutton2, shop.Shotgunkullanmabutton,
            shop.Shotgunkullanmabutton2, shop.SmgMermiAl, shop.RifleMermiAL, shop.ShotgunMermiAl, shop.smgUI, shop.smgUI2,
            shop.akUI, shop.akUI2, shop.shotgunUI, shop.shotgunUI2);

        // The placement preview goes in front of the player.
        var preview = Obj("TurretKoy", player.transform, typeof(Renderer), typeof(SphereCollider));
        // Obj has just zeroed the local position; this moves the preview two units ahead along the
        // player's local z.
        preview.transform.localPosition = new Vector3(0f, 0f, 2f);
        preview.GetComponent<SphereCollider>().isTrigger = true;
        preview.GetComponent<SphereCollider>().radius = 1f;
        var koy = preview.AddComponent<TurretKoy>();
        (koy.Turret1Adet, koy.Turret2Adet, koy.Cihazlar) = (shop.Turret1Adet, shop.Turret2Adet, shop.Cihazlar);
        // Both fields point at the preview's own transform.
        koy.spawnnoktası = koy.elektrikspawnnoktası = preview.transform;
        // Engine.Prefab objects are no part of the scene; Engine.Clone copies them.
        koy.turret = TurretPrefab();
        koy.elektriktuzak = Engine.Prefab("ElektrikTuzak");
        koy.material = new[] { new Material { name = "dolu" }, new Material { name = "bos" } };
        Fill(koy, preview.transform);

        var spawn = new GameObject("SpawnSystem") { tag = "SpawnSystem" }.AddComponent<Spawn>();
        spawn.spawnTime = 2f;
        spawn.maxzombie = 5;
        // Four points sit 12 units out on the axes and one sits at (9, 9), about 12.7 out. Each
        // faces the centre: (12, 0) is placed at (12, 0, 0) and looks along (-12, 0, 0).
        spawn.spawnPoints = new[] { (12f, 0f), (0f, 12f), (-12f, 0f), (0f, -12f), (9f, 9f) }.Select(p =>
        {
            var point = Obj("SpawnPoint", spawn.transform);
            point.transform.position = new Vector3(p.Item1, 0f, p.Item2);
            point.transform.rotation = Quaternion.LookRotation(new Vector3(-p.Item1, 0f, -p.Item2));
            return point.transform;
        }).ToArray();
        spawn.enemies = new[] { Zombi(player, shootable), PatlayanZombi(player, shootable), MenzilZombi(player, shootable) };
        spawn.tank = Tank(player, shootable);
        Fill(spawn, ui);
        Off(spawn.gaz, spawn.gaztext, spawn.wavebutton);

        var menu = new GameObject("MenuKontrol").AddComponent<MenuKontrol>();
        Fill(menu, ui);
        Off(menu.menu, menu.settingstxt, menu.volumeslider, menu.graphics, menu.back);
        // The listeners are added after Fill, because before it the slider and dropdown fields are
        // still null.
        menu.anasesslider.onValueChanged.AddListener(menu.SETVOLUME);
        menu.muziksesslider.onValueChanged.AddListener(menu.SETVOLUMEMUSIC);
        menu.dropdown.onValueChanged.AddListener(menu.SETQUALITY);
        var restart = new GameObject("Restart").AddComponent<Restart>();
        Fill(restart, ui);
        Off(restart.loading);

        new GameObject("Reklam") { tag = "Reklam" }.AddComponent<reklam>();
        var camera = new GameObject("MainCamera", typeof(Camera), typeof(Animator)) { tag = "MainCamera" };
        camera.transform.position = new Vector3(0f, 15f, -10f);
        camera.AddComponent<takip>().player = player;
        new GameObject("Finish", typeof(Animator), typeof(AudioSource)) { tag = "Finish" };
        new GameObject("Portal").AddComponent<PortalDondurme>().portalhiz = 2;
        // Three fixed spheres of radius 1.5, on the same layer as the enemies.
        foreach (var (x, z) in new[] { (6f, -6f), (-6f, 6f), (-7f, -5f) })
        {
            var cevre = new GameObject("Cevre", typeof(SphereCollider)) { tag = "Cevre", layer = shootable };
            cevre.transform.position = new Vector3(x, 0f, z);
            cevre.GetComponent<SphereCollider>().radius = 1.5f;
        }
    }

    /// <summary>
    /// Builds a joystick whose background is a 200 by 200 RectTransform at the given screen point.
    /// The handle is a child of the background, and Obj centres it there.
    /// </summary>
    static T Stick<T>(string name, Transform ui, Vector3 place) where T : Joystick
    {
        var stick = Obj(name, ui).AddComponent<T>();
        stick.background = Obj("background", stick.transform, typeof(RectTransform)).GetComponent<RectTransform>();
        stick.background.position = place;
        stick.background.sizeDelta = new Vector2(200f, 200f);
        stick.handle = Obj("handle", stick.background, typeof(RectTransform)).GetComponent<RectTransform>();
        return stick;
    }

    /// <summary>A gun held by the upper body; its muzzle (kup) draws the tracer and casts the ray.</summary>
    static T Gun<T>(string tag, GameObject ust) where T : Component
    {
        var gun = Obj(tag, ust.transform, typeof(AudioSource));
        gun.tag = tag;
        var kup = Obj("kup", gun.transform, typeof(LineRenderer), typeof(AudioSource), typeof(Light));
        // kup sits 0.8 units ahead of the gun along its local z.
        kup.transform.localPosition = new Vector3(0f, 0f, 0.8f);
        var script = gun.AddComponent<T>();
        // This is set by reflection because T is only known to be a Component. GetField finds a
        // public field named kup; if T has none, it returns null and SetValue throws.
        typeof(T).GetField("kup").SetValue(script, kup);
        return script;
    }

    /// <summary>
    /// Every enemy is a prefab outside the scene with a trigger capsule, an Animator, its starting
    /// health and a debris prefab named after it: "Zombi" takes "ZombiParca". The four health
    /// values are 100, 60, 80 and 500.
    /// </summary>
    static GameObject Enemy(string name, int health, int layer)
    {
        var enemy = Engine.Prefab(name);
        enemy.tag = "Enemy";
        enemy.layer = layer;
        enemy.AddComponent<CapsuleCollider>().isTrigger = true;
        enemy.AddComponent<Animator>();
        enemy.AddComponent<EnemyHealth>().startingHealth = health;
        enemy.AddComponent<Parcalanma>().Parcalanmis = Engine.Prefab(name + "Parca");
        return enemy;
    }

    static GameObject Zombi(GameObject player, int layer)
    {
        var zombi = Enemy("Zombi", 100, layer);
        // player is no part of the prefab, so when Engine.Clone copies it this reference is left
        // on the scene's player in every copy.
        zombi.AddComponent<ZombiDamage>().player = player;
        return zombi;
    }

    static GameObject PatlayanZombi(GameObject player, int layer)
    {
        var zombi = Enemy("PatlayanZombi", 60, layer);
        zombi.AddComponent<NavMeshAgent>();
        var patla = zombi.AddComponent<patlayanzombi>();
        patla.hasar = 30;
        patla.patlamamesafesi = 2f;
        patla.patlamis = Engine.Prefab("Patlama");
        return zombi;
    }

    static GameObject MenzilZombi(GameObject player, int layer)
    {
        var zombi = Enemy("MenzilZombi", 80, layer);
        var menzil = zombi.AddComponent<MenzilSaldiriEvent>();
        menzil.player = player;
        // SagEl is a child of the prefab, 0.4 to the side and 0.6 ahead, so each copy gets its
        // own.
        menzil.SagEl = Obj("SagEl", zombi.transform);
        menzil.SagEl.transform.localPosition = new Vector3(0.4f, 0f, 0.6f);
        // AtesTopu is a separate prefab, not a child, so every copied zombie keeps pointing at
        // this one.
        menzil.AtesTopu = Engine.Prefab("AtesTopu");
        menzil.AtesTopu.AddComponent<SphereCollider>().isTrigger = true;
        menzil.AtesTopu.AddComponent<Rigidbody>();
        menzil.AtesTopu.AddComponent<ZombiDamage>().player = player;
        return zombi;
    }

    static GameObject Tank(GameObject player, int layer)
    {
        var tank = Enemy("Tank", 500, layer);
        tank.GetComponent<CapsuleCollider>().radius = 1f;
        // It stops short of the player, so that it stays in front of the guns' muzzles.
        tank.AddComponent<NavMeshAgent>().stoppingDistance = 2f;
        tank.AddComponent<AudioSource>();
        var zombi = tank.AddComponent<tankzombi>();
        zombi.efekt = Obj("şokdalgası", tank.transform);
        var wave = zombi.efekt.AddComponent<SphereCollider>();
        (wave.isTrigger, wave.radius, wave.enabled) = (true, 4f, false);
        zombi.efekt.AddComponent<şokdalgası>();
        // The effect starts inactive, with its radius-4 trigger collider disabled as well.
        zombi.efekt.SetActive(false);
        // The blank objects go under the tank prefab, so Engine.Clone copies them along with it
        // and remaps each copy's fields to its own objects.
        Fill(zombi, tank.transform);
        return tank;
    }

    /// <summary>The turret under the parent it destroys when it explodes, and its bullet.</summary>
    static GameObject TurretPrefab()
    {
        var root = Engine.Prefab("TurretYuva");
        // The Turret script sits one level below the root. Its two barrels are 0.2 to either side
        // and 0.8 ahead.
        var turret = Obj("Turret", root.transform, typeof(AudioSource)).AddComponent<Turret>();
        turret.turret = Obj("TurretKafa", turret.transform, typeof(Animator));
        turret.namlu1 = Obj("namlu1", turret.transform);
        turret.namlu1.transform.localPosition = new Vector3(-0.2f, 0f, 0.8f);
        turret.namlu2 = Obj("namlu2", turret.transform);
        turret.namlu2.transform.localPosition = new Vector3(0.2f, 0f, 0.8f);
        turret.AtısHızı = 1000f;
        turret.reloadTime = 2f;
        turret.patlama = Engine.Prefab("Patlama");
        turret.duman = Engine.Prefab("Duman");
        turret.Mermi = Engine.Prefab("Mermi");
        var mermi = turret.Mermi.AddComponent<CapsuleCollider>();
        (mermi.isTrigger, mermi.radius) = (true, 0.2f);
        turret.Mermi.AddComponent<Renderer>();
        turret.Mermi.AddComponent<TrailRenderer>();
        turret.Mermi.AddComponent<Rigidbody>();
        turret.Mermi.AddComponent<PistolDamage>();
        return root;
    }

    /// <summary>
    /// Parents first, then zeroes the local position, so a new object sits on its parent's origin.
    /// Callers that want an offset set localPosition afterwards, as Gun does for kup.
    /// </summary>
    static GameObject Obj(string name, Transform parent, params Type[] components)
    {
        var go = new GameObject(name, components);
        go.transform.parent = parent;
        go.transform.localPosition = Vector3.zero;
        return go;
    }

    static Text Label(string name, Transform parent) => Obj(name, parent, typeof(Text)).GetComponent<Text>();

    /// <summary>
    /// Every object passed must exist: a null throws NullReferenceException. That is why each Off
    /// follows the Fill that makes its objects.
    /// </summary>
    static void Off(params GameObject[] objects)
    {
        foreach (var o in objects) o.SetActive(false);
    }

    /// <summary>
    /// Gives each unset inspector field of an engine type a blank placeholder named after the field:
    /// an object with the sound, animation and image recorders that art and UI carry, a UI element,
    /// or an asset.
    /// </summary>
    public static void Fill(Component script, Transform under)
    {
        // With these flags GetFields returns public instance fields, inherited ones included;
        // private fields, even serialized ones, are never filled.
        foreach (var f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            var type = f.FieldType;
            // A field is filled only if it is truly null, of a type from GameObject's assembly,
            // and not an array. Strings, numbers, hand-set references and array fields such as
            // spawnPoints, enemies or material are left alone.
            if (!ReferenceEquals(f.GetValue(script), null) || type.Assembly != typeof(GameObject).Assembly || type.IsArray) continue;
            // A GameObject field such as ayıpanel becomes an object named "ayıpanel" with
            // AudioSource, Animator and Image. A Text field gets an object holding just a Text.
            // Any other engine asset type is built by its parameterless constructor.
            if (type == typeof(GameObject))
                f.SetValue(script, Obj(f.Name, under, typeof(AudioSource), typeof(Animator), typeof(Image)));
            else if (typeof(Component).IsAssignableFrom(type))
                f.SetValue(script, Obj(f.Name, under, type).GetComponent(type));
            else if (typeof(UnityEngine.Object).IsAssignableFrom(type))
                f.SetValue(script, Activator.CreateInstance(type));
        }
    }
}
