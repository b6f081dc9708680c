/*
 * Each registered scene index points at a builder method that creates GameObjects through the
 * small Make and Add helpers, then wires script fields by hand. The tutorial and the game scene
 * both begin with BuildCore, which makes the shared ship, HUD, managers and object pool. It hands
 * back a Core holding the pieces each scene then finishes wiring. Enemy groups, drops, effects and
 * the score popup are built inside callbacks given to Engine.MakePrefab. Shared markers such as
 * the wall, the target area and the mover sit at z 5.2, midway between the two lanes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds the scenes of the build from the real scripts, wiring their fields as the inspector would.
/// Inspector values keep the scripts' defaults except where a comment says why.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Build indices 0, 1 and 3 get builders; nothing is registered at index 2.
    /// </summary>
    public static void Register()
    {
        SceneManager.Register(0, "MainMenu", MainMenu);
        SceneManager.Register(1, "Tutorial", Tutorial);
        SceneManager.Register(3, "Mothership_Scene_1", Mothership);
    }

    // The ship's height and its two lanes; enemies come in along -x from far ahead of the ship.
    const float Height = 6, Near = 0.2f, Far = 10.2f, EnemyStart = 120;
    /// <summary>
    /// White and Grey serve both as the volume on and off colours and as the weapon buttons'
    /// enabled and disabled colours; Yellow is the enabled weapon image colour.
    /// </summary>
    static readonly Color White = new Color(1, 1, 1), Grey = new Color(0.5f, 0.5f, 0.5f), Yellow = Color.yellow;

    /// <summary>
    /// The parent is attached before the position is set, and the active flag is applied last, so
    /// every component the caller adds afterwards lands on an object already in its final active
    /// state.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, Vector3 position = default, string tag = null, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.position = position;
        if (tag != null) go.tag = tag;
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Each call makes a new object for one component; further components on that object go through
    /// AddComponent on the result's gameObject.
    /// </summary>
    static T Add<T>(string name, GameObject parent = null, Vector3 position = default, string tag = null, bool active = true) where T : Component =>
        Make(name, parent, position, tag, active).AddComponent<T>();

    static Text Label(string name, GameObject parent, string text = "")
    {
        var label = Add<Text>(name, parent);
        label.text = text;
        return label;
    }

    static Image Picture(string name, GameObject parent, bool enabled = true)
    {
        var image = Add<Image>(name, parent);
        image.enabled = enabled;
        return image;
    }

    /// <summary>
    /// The radius is in world units around the object's position. In the physics step a pair only
    /// touches when at least one sphere is a trigger, one side has a Rigidbody on itself or a
    /// parent, and the two lie under different roots.
    /// </summary>
    static void Sphere(GameObject go, float radius, bool trigger = false)
    {
        var sphere = go.AddComponent<SphereCollider>();
        sphere.radius = radius;
        sphere.isTrigger = trigger;
    }

    /// <summary>
    /// Sources are only created here, not started; looping ones still need a Play call, as
    /// ambientSound1 gets below.
    /// </summary>
    static AudioSource Sound(string name, GameObject parent, bool loop = false)
    {
        var source = Add<AudioSource>(name, parent);
        source.loop = loop;
        return source;
    }

    /// <summary>
    /// The main panel is active from the start and the high-score panel inactive; Panels and
    /// Options both hold these same two panel objects.
    /// </summary>
    static void MainMenu()
    {
        var canvas = Make("Canvas");
        var mainPanel = Make("MainPanel", canvas);
        Add<nextScene>("Play", mainPanel);
        Label("PlayText", mainPanel, "Play");

        var highScorePanel = Make("HighScorePanel", canvas, active: false);
        Add<nextScene>("PlayAgain", highScorePanel);
        // The leaderboard sits on the high-score panel itself, so it starts inactive along with
        // that panel.
        var board = highScorePanel.AddComponent<LeaderBoard>();
        board.score = Label("Score", highScorePanel);
        board.highScore = Label("HighScore", highScorePanel);
        var panels = Add<Panels>("Panels", canvas, tag: "Panels");
        panels.mainPanel = mainPanel;
        panels.hsPanel = highScorePanel;

        // One object takes the options buttons, so that a press reaches Options and the shadow toggle.
        var optionsObject = Make("Options");
        var options = optionsObject.AddComponent<Options>();
        options.volOn = Picture("VolumeOnButton", canvas);
        options.VolOff = Picture("VolumeOffButton", canvas);
        options.volOnText = Label("VolumeOnText", canvas, "Volume On");
        options.volOffText = Label("VolumeOffText", canvas, "Volume Off");
        options.OnColor = White;
        options.OffColor = Grey;
        options.hsPanel = highScorePanel;
        options.mainPane = mainPanel;
        options.panels = panels;
        // The shadows-off mark starts inactive and the on mark active.
        var shadows = optionsObject.AddComponent<ShadowToggleSwitch>();
        shadows.toggleOn = Make("ShadowsOnMark", canvas);
        shadows.toggleOff = Make("ShadowsOffMark", canvas, active: false);

        var tutorialSwitch = Add<TutorialSwitch>("TutorialSwitch", mainPanel);
        tutorialSwitch.tutorialSwitchOn = Make("TutorialOnMark", mainPanel);
        tutorialSwitch.tutorialSwitchOff = Make("TutorialOffMark", mainPanel);

        // Built with a RectTransform from its constructor rather than through Make, and parented
        // by hand; the same MainMenuAnim is then given to AwayAtStart.
        var menuPanel = new GameObject("MenuPanel", typeof(RectTransform));
        menuPanel.transform.parent = canvas.transform;
        var anim = menuPanel.AddComponent<MainMenuAnim>();
        anim.thisPanel = menuPanel.AddComponent<Image>();
        anim.tempLoc = new Vector2(0, -2000);
        menuPanel.AddComponent<AwayAtStart>().menuAnim = anim;

        var intro = Add<IntroAudio>("IntroAudio");
        // The source lives on IntroAudio's own object; it is set to loop before Play, so it keeps
        // reporting playing past its clip length.
        intro.introAudio = intro.gameObject.AddComponent<AudioSource>();
        intro.introAudio.loop = true;
        intro.introAudio.Play(); // play on awake
    }

    /// <summary>What the tutorial and the game scene share: the ship, its weapons, the HUD, pause and the managers.</summary>
    sealed class Core
    {
        /// <summary>
        /// hud and player are the canvas and the ship, rounds the RoundManager on the spawner, and
        /// hand and arrow the hidden HUD images that the tutorial passes to TutFail.
        /// </summary>
        public GameObject hud, player;
        public RoundManager rounds;
        public Image hand, arrow;
    }

    static Core BuildCore()
    {
        var core = new Core();
        // Every HUD label, image, button and slider below is parented to this canvas.
        var hud = core.hud = Make("Canvas");
        Add<Light>("Directional Light").shadows = LightShadows.Soft;

        // The managers' object sits 100 units below the field; the pooled enemy models made
        // further down start at this same position.
        var manager = Make("GameManager", position: new Vector3(0, -100, 0), tag: "GameController");
        var gameManager = manager.AddComponent<GameManager>();
        var roundMan = manager.AddComponent<RoundMan>();
        var pool = manager.AddComponent<ObjectPool>();
        var fx = manager.AddComponent<FX_Manager>();
        fx.sparks = Effect("Sparks");
        fx.explosion = Effect("Explosion");
        fx.bossExplosion = Effect("BossExplosion");

        var sfx = Make("SoundFX");
        var sound = sfx.AddComponent<SoundFxManager>();
        // Weapon2Sound is attached to the Weapon2 state of this Animator, so its callbacks run
        // only when that state is played by name.
        sfx.AddComponent<Animator>().AddBehaviour("Weapon2", new Weapon2Sound());
        sound.objectPool = pool;
        sound.switchLanes = Sound("SwitchLanesSound", sfx);
        sound.weapon1Fire = Sound("Weapon1Fire", sfx);
        sound.weapon2Fire = Sound("Weapon2Fire", sfx);
        sound.weapon3Fire = Sound("Weapon3Fire", sfx);
        sound.weapon4Fire = Sound("Weapon4Fire", sfx);
        sound.enemyHitSound1 = Sound("EnemyHit1", sfx);
        sound.enemyHitSound2 = Sound("EnemyHit2", sfx);
        sound.enemyHitSound3 = Sound("EnemyHit3", sfx);
        sound.enemyHitSound4 = Sound("EnemyHit4", sfx);
        // All three ambient tracks loop, but only the first is started while building.
        sound.ambientSound1 = Sound("Ambient1", sfx, true);
        sound.ambientSound2 = Sound("Ambient2", sfx, true);
        sound.ambientSound3 = Sound("Ambient3", sfx, true);
        sound.ambientSound1.Play(); // play on awake
        sound.playerExplosion = Sound("PlayerExplosion", sfx);
        sound.bigExplosion = Sound("BigExplosion", sfx);
        sound.smallExplosion = Sound("SmallExplosion", sfx);
        // The pool and the sound manager point at each other, as do the mothership and the sound
        // manager just below.
        pool.soundFxManager = sound;

        var mothership = Add<MothershipAI>("Mothership", position: new Vector3(-40, 0, 5));
        mothership.soundFXManager = sound;
        sound.motherShipAI = mothership;
        mothership.scenery1 = Make("Scenery1", position: new Vector3(-60, 0, 5));
        mothership.scenery2 = Make("Scenery2", position: new Vector3(-60, 0, 30));
        mothership.scenery3 = Make("Scenery3", position: new Vector3(-60, 0, 60));
        // The mothership's out-of-the-way point lies 1000 units below the field.
        mothership.outOfTheWay = new Vector3(0, -1000, 0);

        // The wall's face stands at x -30 in both lanes, the target area covers the field from x -20 to 40.
        Sphere(Make("Wall", position: new Vector3(-140, Height, 5.2f), tag: "Wall"), 110);
        // The target area is a trigger, so it can take part in trigger pairs while particle rays,
        // which skip triggers, pass through it.
        Sphere(Make("TargetArea", position: new Vector3(10, Height, 5.2f), tag: "TargetArea"), 31, true);

        // The ship. PlayerSpeed and fireRate are 0 in the scripts; the ship needs a speed and a lane switch rate.
        var player = core.player = Make("Player", position: new Vector3(-10, Height, Near), tag: "Player");
        var ship = player.AddComponent<Player>();
        var movement = player.AddComponent<PlayerMovement>();
        var weapons = player.AddComponent<WeaponPickup>();
        var missileFire = player.AddComponent<MissileFire>();
        player.AddComponent<Dissolve>().enabled = false;
        var shipAnim = player.AddComponent<Animator>();
        player.AddComponent<MeshRenderer>();
        // A solid radius-1 sphere; the kinematic Rigidbody without gravity keeps the physics step
        // from moving the ship, while still counting it as the Rigidbody side of trigger pairs.
        Sphere(player, 1);
        var body = player.AddComponent<Rigidbody>();
        body.isKinematic = true;
        body.useGravity = false;
        // The blob shadow hangs 3 units below the ship as its child.
        var shadow = Add<ProjectorScript>("BlobShadow", player, player.transform.position + new Vector3(0, -3, 0));
        shadow.gameObject.AddComponent<Projector>();

        // Arrays are indexed from 1 to match weapon numbers; slot 0 stays null in each.
        var weapon = new GameObject[5];
        var weaponAnim = new Animator[5];
        var particles = new ParticleSystem[7];
        for (int k = 1; k <= 4; k++)
        {
            // Each weapon is an inactive child at the ship's position, tagged weapon.
            weapon[k] = Make("Weapon" + k, player, player.transform.position, "weapon", active: false);
            weaponAnim[k] = weapon[k].AddComponent<Animator>();
        }
        for (int k = 1; k <= 6; k++)
        {
            // k picks weapon (k + 1) / 2 and barrel 2 - k % 2: k 1 gives Weapon11 under Weapon1 at
            // 0.3 below the ship, k 2 gives Weapon12 at 0.3 above, up to k 6 with Weapon32 under
            // Weapon3; weapon 4 gets no particle system.
            var gun = Add<ParticleSystem>($"Weapon{(k + 1) / 2}{2 - k % 2}", weapon[(k + 1) / 2], player.transform.position + new Vector3(0, k % 2 == 0 ? 0.3f : -0.3f, 0));
            gun.transform.rotation = Quaternion.Euler(0, 90, 0); // fires along +x
            particles[k] = gun;
        }
        // The missile group is a top-level object that starts inactive; MissileEnable on weapon 4
        // holds it.
        var missiles = Make("Missiles", active: false);
        weapon[4].AddComponent<MissileEnable>().MissileGroup = missiles;

        ship.parSystem = fx.explosion;
        ship.gameManger = gameManager;
        ship.playerMovement = movement;
        ship.livesText = Label("Lives", hud);
        ship.soundFxManager = sound;
        ship.objectPool = pool;
        (ship.weapon1, ship.weapon2, ship.weapon3, ship.weapon4) = (weapon[1], weapon[2], weapon[3], weapon[4]);
        ship.playerObject = player;

        movement.PlayerSpeed = 10;
        movement.fireRate = 0.5f;
        movement.anim = shipAnim;
        (movement.weaponAnim1, movement.weaponAnim2, movement.weaponAnim3, movement.weaponAnim4) = (weaponAnim[1], weaponAnim[2], weaponAnim[3], weaponAnim[4]);
        (movement.weaponTrans1, movement.weaponTrans2, movement.weaponTrans3, movement.weaponTrans4) = (weapon[1].transform, weapon[2].transform, weapon[3].transform, weapon[4].transform);
        movement.animTransform = Make("Body", player, player.transform.position).transform;
        // One sound manager fills both of PlayerMovement's sound fields.
        movement.soundMan = movement.soundFxManager = sound;
        movement.objectPool = pool;
        movement.control = movement;

        (sound.weapon11, sound.weapon12, sound.weapon21, sound.weapon22, sound.weapon31, sound.weapon32) =
            (particles[1], particles[2], particles[3], particles[4], particles[5], particles[6]);
        // Weapon 4 has no particles, so the sound manager gets its object instead.
        sound.weapon4 = weapon[4];

        missileFire.objectPool = pool;
        missileFire.soundMan = sound;
        // Ten missiles wait inside the inactive group; each gets a kinematic Rigidbody, a hidden
        // renderer and a radius-0.5 trigger sphere, and its HomingMissile and Targetting point at
        // each other.
        missileFire.homingMissiles = new GameObject[10];
        for (int k = 0; k < 10; k++)
        {
            var missile = Make("Missile" + k, missiles, player.transform.position, "Missile");
            var homing = missile.AddComponent<HomingMissile>();
            var targetting = missile.AddComponent<Targetting>();
            homing.targetting = targetting;
            targetting.homingMissile = homing;
            homing.missileRigidBody = missile.AddComponent<Rigidbody>();
            homing.missileRigidBody.isKinematic = true;
            homing.meshRenderer = missile.AddComponent<MeshRenderer>();
            homing.meshRenderer.enabled = false;
            homing.playerPosition = player.transform;
            Sphere(missile, 0.5f, true);
            missileFire.homingMissiles[k] = missile;
        }

        // The weapon buttons: weapon 1's is always there, the others unlock with a pickup.
        weapons.objectPool = pool;
        (weapons.weapon1, weapons.weapon2, weapons.weapon3, weapons.weapon4) = (weapon[1], weapon[2], weapon[3], weapon[4]);
        var buttons = new Button[5];
        var icons = new Image[5];
        for (int k = 1; k <= 4; k++)
        {
            buttons[k] = Add<Button>("WeaponButton" + k, hud);
            // Each icon is an Image on its button's own object.
            buttons[k].enabled = k == 1;
            icons[k] = buttons[k].gameObject.AddComponent<Image>();
        }
        (weapons.weaponButton1, weapons.weaponButton2, weapons.weaponButton3, weapons.weaponButton4) = (buttons[1], buttons[2], buttons[3], buttons[4]);
        (weapons.weaponImage1, weapons.weaponImage2, weapons.weaponImage3, weapons.weaponImage4) = (icons[1], icons[2], icons[3], icons[4]);
        weapons.weaponGraphic11 = Picture("WeaponGraphic11", hud);
        weapons.weaponGraphic12 = Picture("WeaponGraphic12", hud);
        weapons.weaponGraphic21 = Picture("WeaponGraphic21", hud);
        weapons.weaponGraphic22 = Picture("WeaponGraphic22", hud);
        weapons.weaponGraphic23 = Picture("WeaponGraphic23", hud);
        weapons.weaponGraphic24 = Picture("WeaponGraphic24", hud);
        weapons.weaponGraphic31 = Picture("WeaponGraphic31", hud);
        weapons.weaponGraphic32 = Picture("WeaponGraphic32", hud);
        weapons.weaponGraphic41 = Picture("WeaponGraphic41", hud);
        weapons.weaponGraphic42 = Picture("WeaponGraphic42", hud);
        (weapons.enabledColor, weapons.disabledColor, weapons.enabledImageColor) = (White, Grey, Yellow);
        weapons.soundFxManager = sound;
        // The selection markers for weapons 2 to 4 start inactive; weapon 1 has none.
        weapons.weapon2Selected = Make("Weapon2Selected", hud, active: false);
        weapons.weapon3Selected = Make("Weapon3Selected", hud, active: false);
        weapons.weapon4Selected = Make("Weapon4Selected", hud, active: false);
        weapons.missileFire = missileFire;

        // All six wheel images start hidden.
        var wheel = Add<WeaponSelect>("WeaponSelect", hud);
        wheel.weapon1Button = Picture("Wheel1Button", hud, false);
        wheel.weapon2Button = Picture("Wheel2Button", hud, false);
        wheel.weapon3Button = Picture("Wheel3Button", hud, false);
        wheel.weapon1 = Picture("Wheel1", hud, false);
        wheel.weapon2 = Picture("Wheel2", hud, false);
        wheel.weapon3 = Picture("Wheel3", hud, false);

        Add<SwipeScript>("Swipe", hud).playerMovement = movement;
        // The camera starts 2.5 units above the ship and 5.2 behind it on z, and follows its
        // transform.
        Add<CameraControl>("Main Camera", position: new Vector3(-10, Height + 2.5f, -5)).followTransform = player.transform;
        // z 5.2 lies midway between the lanes at 0.2 and 10.2, as do the wall, the target area and
        // the tutorial's TutFail.
        Add<mover>("Mover", position: new Vector3(0, Height, 5.2f));

        var pause = Add<PauseButton>("PauseButton", hud);
        // The quit and music buttons start inactive.
        pause.quitButton = Make("QuitButton", hud, active: false);
        pause.musicButton = Make("MusicButton", hud, active: false);

        gameManager.pauseButton = pause;
        gameManager.scoreText = Label("Score", hud, "0");
        gameManager.motherShipDamageText = Label("MothershipDamageText", hud, "Mothership");
        gameManager.shieldText = Label("ShieldText", hud, "Shield");
        gameManager.healthSlider = Add<Slider>("HealthSlider", hud);
        gameManager.sliderFill = Picture("HealthFill", hud);
        gameManager.damageSlider = Add<Slider>("DamageSlider", hud);
        gameManager.damgeFill = Picture("DamageFill", hud);
        gameManager.motherShipDamageSlider = Add<Slider>("MothershipSlider", hud);
        gameManager.playerLives1Image = Picture("Life1", hud);
        gameManager.playerLives2Image = Picture("Life2", hud);
        gameManager.playerLives3Image = Picture("Life3", hud);
        // Drops 1 to 3 carry the pickups for weapons 2 to 4, told apart by their tags.
        gameManager.enemyDrop1 = Drop("WeaponDrop2", "weapon_l2");
        gameManager.enemyDrop2 = Drop("WeaponDrop3", "weapon_l3");
        gameManager.enemyDrop3 = Drop("WeaponDrop4", "weapon_l4");

        // The pooled models, enemyMaxNumber + 1 of each level, parked at the pool.
        var lists = new GameObject[8][];
        for (int level = 1; level <= 7; level++)
        {
            // Each level gets enemyMaxNumber + 1 models, read from the ObjectPool's field as it
            // stands here; with 10 that would be 11 per level and 77 in all.
            lists[level] = new GameObject[pool.enemyMaxNumber + 1];
            for (int k = 0; k < lists[level].Length; k++)
            {
                var model = Make($"Model{level}_{k}", position: manager.transform.position);
                // Kinematic and gravity-free, so the physics step leaves the parked models where
                // they are.
                var rb = model.AddComponent<Rigidbody>();
                rb.isKinematic = true;
                rb.useGravity = false;
                // Each model's Skin child carries a disabled Dissolve and an Animator.
                var skin = Make("Skin", model, model.transform.position);
                skin.AddComponent<Dissolve>().enabled = false;
                skin.AddComponent<Animator>();
                lists[level][k] = model;
            }
        }
        (pool.enemy1List, pool.enemy2List, pool.enemy3List, pool.enemy4List, pool.enemy5List, pool.enemy6List, pool.enemy7List) =
            (lists[1], lists[2], lists[3], lists[4], lists[5], lists[6], lists[7]);
        // All seven dead lists share one empty array.
        pool.deadEnemy1List = pool.deadEnemy2List = pool.deadEnemy3List = pool.deadEnemy4List =
            pool.deadEnemy5List = pool.deadEnemy6List = pool.deadEnemy7List = new GameObject[0];

        var spawner = Make("EnemySpawner", tag: "EnemySpawner");
        var rounds = core.rounds = spawner.AddComponent<RoundManager>();
        // SpawnRight is the near lane and SpawnLeft the far lane, both 120 units out along x.
        rounds.SpawnRight = Make("SpawnRight", spawner, new Vector3(EnemyStart, Height, Near));
        rounds.SpawnLeft = Make("SpawnLeft", spawner, new Vector3(EnemyStart, Height, Far));
        rounds.roundStart = Label("RoundStart", hud);
        rounds.mothershipAI = mothership;
        (rounds.weapon1fx, rounds.weapon1fx2) = (particles[1], particles[2]);
        rounds.tutorial1 = Label("Tutorial1", hud);
        rounds.tutorial2 = Label("Tutorial2", hud);
        rounds.tutorial3 = Label("Tutorial3", hud);
        // Hand and arrow start hidden; Core keeps them for the tutorial's TutFail.
        rounds.handArrow = core.arrow = Picture("HandArrow", hud, false);
        rounds.hand = core.hand = Picture("Hand", hud, false);
        // The hand's Animator is added here so that Tutorial can fetch it with GetComponent.
        core.hand.gameObject.AddComponent<Animator>();
        rounds.weapon1SFX = sound.weapon1Fire;
        rounds.soundfxman = sound;
        rounds.roundMan = roundMan;
        // WeaponPickup.roundMan receives the RoundManager, while RoundManager.roundMan holds the
        // RoundMan on the managers' object.
        weapons.roundMan = rounds;

        roundMan.weapons = weapons;
        roundMan.roundManager = rounds;
        (roundMan.enemySpawnPoint1, roundMan.enemySpawnPoint2) = (rounds.SpawnRight, rounds.SpawnLeft);
        return core;
    }

    /// <summary>
    /// Each effect is a DestroyGUI object built in the callback that Engine.MakePrefab receives.
    /// </summary>
    static GameObject Effect(string name) => Engine.MakePrefab(() => Add<DestroyGUI>(name).gameObject);

    static GameObject Drop(string name, string tag) => Engine.MakePrefab(() =>
    {
        var drop = Add<EnemyDrop>(name);
        // The pickup is an inactive child with a radius-1 trigger sphere, tagged with the drop's
        // weapon tag.
        drop.weapon = Make("weapon", drop.gameObject, tag: tag, active: false);
        Sphere(drop.weapon, 1, true);
        return drop.gameObject;
    });

    static GameObject ScorePopup() => Engine.MakePrefab(() =>
    {
        var popup = Add<DestroyGUI>("ScorePopup");
        // Its TextMesh text is what Shell.Screen prints for a popup, whenever that text is not
        // blank.
        popup.gameObject.AddComponent<TextMesh>();
        return popup.gameObject;
    });

    /// <summary>
    /// An enemy of a group: its own trigger collider (Enemy.Start adds the plain one that particles hit)
    /// and Animator, tagged with its level for PrefabHandler, and
    /// its particle trail, which stays with it when its parts go back to the pool.
    /// </summary>
    static Enemy Enemy(string name, GameObject group, int index, int level, GameObject scorePopup)
    {
        // Enemies sit 3 units apart along x from the group's origin, with indices 0, 1 and 2 at
        // +0, +3 and +6, and the tag is the level as text, such as 3.
        var enemy = Add<Enemy>(name, group, group.transform.position + new Vector3(3 * index, 0, 0), level.ToString());
        enemy.enemyLevel = level;
        enemy.scoreGUI = scorePopup;
        Sphere(enemy.gameObject, 1, true);
        enemy.gameObject.AddComponent<Animator>();
        Make("Trail", enemy.gameObject, enemy.transform.position, "ParticleTrails");
        return enemy;
    }

    /// <summary>
    /// An enemy-group prefab: size enemies of one level, each its own spawn slot. The rounds' groups
    /// have four or five; mini-bosses come in pairs and bosses alone, so that while one of these flies,
    /// PrefabHandler asks RoundManager for more.
    /// </summary>
    static GameObject Group(string name, int level, int size, GameObject scorePopup) => Engine.MakePrefab(() =>
    {
        var root = Make(name);
        root.AddComponent<EnemyMover>();
        var handler = root.AddComponent<PrefabHandler>();
        handler.groupSize = size;
        // Slots are numbered from 1 and only 1 to 5 are read, so a group of four leaves enemy5 and
        // childTransformPoint5 null, and a boss fills only slot 1.
        var slots = new GameObject[19];
        // Enemy k is placed at index k - 1, so the first one sits at the group's origin.
        for (int k = 1; k <= size; k++) slots[k] = Enemy("Enemy" + k, root, k - 1, level, scorePopup).gameObject;
        (handler.enemy1, handler.enemy2, handler.enemy3, handler.enemy4, handler.enemy5) = (slots[1], slots[2], slots[3], slots[4], slots[5]);
        (handler.childTransformPoint1, handler.childTransformPoint2, handler.childTransformPoint3, handler.childTransformPoint4, handler.childTransformPoint5) =
            (slots[1], slots[2], slots[3], slots[4], slots[5]);
        return root;
    });

    static void Tutorial()
    {
        var core = BuildCore();
        var hud = core.hud;
        core.rounds.enabled = false; // no rounds run in the tutorial
        // One score popup prefab serves all of the tutorial's enemies.
        var popup = ScorePopup();

        // The radius-6 trigger at z 5.2 is 5 units from each lane, so a lane enemy's radius-1
        // sphere overlaps it while within about 4.9 units of x -24, since 7² - 5² = 24.
        var tutFail = Add<TutFail>("TutFail", position: new Vector3(-24, Height, 5.2f));
        Sphere(tutFail.gameObject, 6, true);
        var tutorial = Add<Tutorial>("Tutorial");
        tutorial.tutFail = tutFail;
        tutFail.tutorial = tutorial;

        GameObject Wave(string name, float lane, out GameObject[] enemies, out EnemyMover mover)
        {
            // A wave is three level-1 enemies at x 120, 123 and 126 in the given lane, sharing one
            // EnemyMover on their root.
            var root = Make(name, position: new Vector3(EnemyStart, Height, lane));
            mover = root.AddComponent<EnemyMover>();
            enemies = new GameObject[3];
            for (int k = 0; k < 3; k++)
            {
                var enemy = Enemy($"{name}{k + 1}", root, k, 1, popup).gameObject;
                // The Skin's plain radius-0.5 sphere, not the enemy's trigger, is the kind of
                // collider particle rays can hit.
                var skin = Make("Skin", enemy, enemy.transform.position, "EnemyTut");
                skin.AddComponent<Dissolve>().enabled = false;
                skin.AddComponent<Animator>();
                Sphere(skin, 0.5f);
                enemies[k] = enemy;
            }
            return root;
        }
        tutFail.enemyMain = Wave("EnemyMain", Near, out tutorial.frontEnemies, out tutorial.moverFront);
        tutFail.enemyBack = Wave("EnemyBack", Far, out tutorial.backEnemies, out tutorial.moverBack);
        // Only the front wave's mover is enabled at first; the back wave's starts disabled.
        tutorial.moverBack.enabled = false;
        // The start markers repeat the waves' root positions in each lane.
        tutFail.enemyMainStart = Make("EnemyMainStart", position: new Vector3(EnemyStart, Height, Near)).transform;
        tutFail.enemyBackStart = Make("EnemyBackStart", position: new Vector3(EnemyStart, Height, Far)).transform;

        tutFail.tutorialText = Label("TutorialText", hud);
        tutFail.tutorialText2 = Label("TutorialText2", hud);
        tutFail.tapToShoot = Label("TapToShoot", hud);
        tutFail.swipeToSwitchText = Label("SwipeToSwitch", hud);
        tutFail.controlStickText = Label("ControlStick", hud);
        tutFail.weaponWheelText = Label("WeaponWheel", hud);
        tutFail.pauseButtonText = Label("PauseButtonHint", hud);
        tutFail.autoFireText = Label("AutoFire", hud);
        tutFail.motherShipDamageText = Label("MothershipDamage", hud);
        tutFail.hand = core.hand;
        tutFail.arrow = core.arrow;
        tutFail.handAnim = core.hand.GetComponent<Animator>();
        tutFail.tutorialMain = "An enemy got through! Shoot them down before they reach the mothership.";
        tutFail.tutorialBack = "An enemy got through in the back lane! Swipe to switch lanes.";
        tutFail.tapToShootString = "Tap to shoot";
        tutFail.swipeToSwitchString = "Swipe to switch lanes";
        tutFail.controlStickString = "Move with the control stick";
        tutFail.weaponWheelString = "Pick a weapon from the weapon wheel";
        tutFail.pauseButtonString = "Pause with the pause button";
        tutFail.autoFireString = "Toggle auto fire";
        tutFail.motherShipDamageString = "Enemies that reach the mothership damage it";
    }

    static void Mothership()
    {
        // Rounds stay enabled here, unlike in the tutorial.
        var rounds = BuildCore().rounds;
        var popup = ScorePopup();
        // Index 0 is unused; n runs from 1 to 31 across all tiers.
        var groups = new GameObject[32];
        int n = 1;
        // The tier counts add up to 5+5+4+3+4+6+4 = 31 groups. Levels 1 to 5 alternate five and
        // four enemies, with 4 + k % 2 giving 5 for k 1 and 4 for k 2; mini-bosses get 8 - 6 = 2
        // and bosses 8 - 7 = 1.
        foreach (var (tier, level, count) in new[] { ("L1", 1, 5), ("L2", 2, 5), ("L3", 3, 4), ("L4", 4, 3), ("L5", 5, 4), ("MiniBoss", 6, 6), ("Boss", 7, 4) })
            for (int k = 1; k <= count; k++, n++)
                groups[n] = Group($"{tier}_Prefab{k}", level, level <= 5 ? 4 + k % 2 : 8 - level, popup);
        (rounds.L1_Prefab1, rounds.L1_Prefab2, rounds.L1_Prefab3, rounds.L1_Prefab4, rounds.L1_Prefab5) = (groups[1], groups[2], groups[3], groups[4], groups[5]);
        (rounds.L2_Prefab1, rounds.L2_Prefab2, rounds.L2_Prefab3, rounds.L2_Prefab4, rounds.L2_Prefab5) = (groups[6], groups[7], groups[8], groups[9], groups[10]);
        (rounds.L3_Prefab1, rounds.L3_Prefab2, rounds.L3_Prefab3, rounds.L3_Prefab4) = (groups[11], groups[12], groups[13], groups[14]);
        (rounds.L4_Prefab1, rounds.L4_Prefab2, rounds.L4_Prefab3) = (groups[15], groups[16], groups[17]);
        (rounds.L5_Prefab1, rounds.L5_Prefab2, rounds.L5_Prefab3, rounds.L5_Prefab4) = (groups[18], groups[19], groups[20], groups[21]);
        (rounds.MiniBoss_Prefab1, rounds.MiniBoss_Prefab2, rounds.MiniBoss_Prefab3) = (groups[22], groups[23], groups[24]);
        (rounds.MiniBoss_Prefab4, rounds.MiniBoss_Prefab5, rounds.MiniBoss_Prefab6) = (groups[25], groups[26], groups[27]);
        (rounds.Boss_Prefab1, rounds.Boss_Prefab2, rounds.Boss_Prefab3, rounds.Boss_Prefab4) = (groups[28], groups[29], groups[30], groups[31]);
    }
}
