/*
 * Plays the game scene through GameTest's typed commands and checks rounds, spawning, enemy health
 * and score, weapons, ship movement, lives, the mothership, pause, scenery and music against fixed
 * numbers. Most tests begin with StartGame, which marks the tutorial as done, clicks Play, applies
 * inspector-like settings and runs one short frame. The helpers find components by object name,
 * place enemy groups at a chosen x and lane, and read private int fields by reflection. Quiet
 * keeps RoundManager from spawning, so the tests see only the enemies they spawn themselves.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Tests of the game scene, "Mothership_Scene_1", played from the menu with the tutorial done.</summary>
public class GameTests : GameTest
{
    /// <summary>Inspector values that keep RoundManager from spawning: its first spawn waits 10000 s.</summary>
    static readonly string[] Quiet = { "set EnemySpawner spawnTime 10000", "set EnemySpawner doubleSpawnTime 10000" };

    /// <summary>Loads the game from the menu; the settings come before its first frame, as the inspector's do.</summary>
    string StartGame(params string[] settings)
    {
        // The first-game test sees this preference reach 1 once its prompts have shown, and
        // setting it before the Play click gives the state of a player who has already finished
        // the tutorial.
        PlayerPrefs.SetInt("Tutorial", 1);
        // The three Play calls keep the order: first the Play click, then the settings, then a
        // 0.01 s wait whose frame already sees those settings. The returned text joins what all
        // three printed.
        return Play("click Play DecideLevel") + Play(settings) + Play("wait 0.01");
    }

    /// <summary>
    /// RoundManager, GameManager and ObjectPool are looked up again on each use, so each test reads
    /// the components of its own freshly loaded scene.
    /// </summary>
    static RoundManager Rounds => Get<RoundManager>("EnemySpawner");
    static GameManager Manager => Get<GameManager>("GameManager");
    static ObjectPool Pool => Get<ObjectPool>("GameManager");

    /// <summary>The pooled model that PrefabHandler put under an enemy.</summary>
    static GameObject Model(Component enemy) => enemy.transform.Cast<Transform>().Single(t => t.GetComponent<Rigidbody>() != null).gameObject;

    /// <summary>
    /// Groups appear at height 6. The lane is the z coordinate, 0.2 or 10.2 in these tests, and
    /// groups move toward lower x as time passes.
    /// </summary>
    static GameObject Spawn(GameObject group, float x, float lane) => Object.Instantiate(group, new Vector3(x, 6, lane), Quaternion.identity);

    /// <summary>
    /// Only non-public instance fields are found, so for a public field Field gives null and
    /// Private then fails. Private also needs the field to hold an int.
    /// </summary>
    static FieldInfo Field(object script, string field) => script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic);
    static int Private(object script, string field) => (int)Field(script, field).GetValue(script);

    [Fact]
    public void HardcoreRoundsAreAnnouncedEveryNinetySecondsInSlowMotion()
    {
        // The waits add up to 0.01 + 90.5 + 5 + 748.5 = 844.01 s, and by then the tenth
        // announcement is the one expected on screen.
        StartGame(Quiet);
        Assert.Contains("RoundStart: Round 1", Play("screen"));
        Assert.Contains("RoundStart: Round 2", Play("wait 90.5", "screen"));
        // Read right after the second announcement, the game runs at a fifth of its speed. Five
        // seconds later timeScale is back at 1 and the announcement text is disabled.
        Assert.Equal(0.2f, Time.timeScale);
        Play("wait 5");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Rounds.roundStart.enabled);
        Assert.Contains("RoundStart: Round 10", Play("wait 748.5", "screen"));
        // The announced round and roundNumber differ: after the tenth announcement, roundNumber is
        // 21.
        Assert.Equal(21, Rounds.roundNumber);
    }

    [Fact]
    public void NormalRoundsChangeTheSceneryAndTheLastRoundWinsTheGame()
    {
        // A mothership damage of minus a million and a million player health keep both alive
        // through the 2286 s of waiting, so the return to the menu comes from the last round.
        // Spawn times of 30 s replace the defaults.
        StartGame("set EnemySpawner hardCoreMode false", "set EnemySpawner spawnTime 30", "set EnemySpawner doubleSpawnTime 30",
            "set GameManager motherShipDamage -1000000", "set GameManager initPlayerHealth 1000000");
        Assert.Contains("RoundStart: Double Round!", Play("wait 186", "screen"));
        var mothership = Get<MothershipAI>("Mothership");
        Play("wait 100");
        // After 286.01 s the scenery has changed twice, so sceneNumber reads 2.
        Assert.Equal(2, mothership.sceneNumber);
        var output = Play("wait 2000");
        // Winning loads MainMenu, build index 0, and stores a score above zero.
        Assert.Contains("scene 0 MainMenu loaded", output);
        Assert.True(PlayerPrefs.GetInt("score") > 0);
    }

    [Fact]
    public void EnemiesShotDownScoreDropAWeaponDissolveFallAndAreParkedAtThePool()
    {
        StartGame(Quiet);
        // Lane 0.2 is where the ship fires from at the start, and its automatic fire is expected
        // to bring down part of this L5 group within 2 s.
        var group = Spawn(Rounds.L5_Prefab1, 60, 0.2f);
        var enemy = group.GetComponentInChildren<Enemy>();
        Play("wait 0.01");
        var model = Model(enemy).transform;
        // An extra child named Part is added by hand. Since only Trail is left four seconds later,
        // children other than Trail are removed along with the pooled model.
        new GameObject("Part").transform.parent = enemy.transform;
        Play("wait 2");
        Assert.Equal("Dead", enemy.tag);
        Assert.True(model.GetComponentInChildren<Dissolve>().isDead);
        Assert.True(enemy.transform.position.y < 6);
        // However many enemies die, exactly one weapon drop exists.
        Assert.Equal(1, Engine.Objects.Count(g => g.name.StartsWith("WeaponDrop")));
        var kills = group.GetComponentsInChildren<Enemy>().Count(e => e.tag == "Dead");
        // Each kill scores 500 here: for example, three dead enemies give 1500 points and three
        // popups that read "500!".
        Assert.Equal(500 * kills, Manager.playerScore);
        var popups = Engine.Objects.Where(g => g.name == "ScorePopup(Clone)").ToList();
        Assert.Equal(kills, popups.Count);
        Assert.All(popups, p => Assert.Equal("500!", p.GetComponent<TextMesh>().text));
        Play("wait 2");
        // Two seconds after death, the model has been detached and moved to the pool object's
        // position.
        Assert.Null(model.parent);
        Assert.Equal(Pool.transform.position, model.position);
        Assert.Equal("Trail", enemy.transform.Cast<Transform>().Single().name);

        // With all weapon slots filled and isWeaponTime set, a second group still scores but adds
        // no drop, so the count stays at the one left by the first group.
        Play("set GameManager isWeapon2Slotted true", "set GameManager isWeapon3Slotted true", "set GameManager isWeapon4Slotted true", "set GameManager isWeaponTime true");
        var score = Manager.playerScore;
        Spawn(Rounds.L5_Prefab1, 60, 0.2f);
        Play("wait 2.5");
        Assert.True(Manager.playerScore > score);
        Assert.Equal(1, Engine.Objects.Count(g => g.name.StartsWith("WeaponDrop")));
    }

    [Fact]
    public void AFirstGameShowsTheTimedPromptsAndStartsTheWeaponSound()
    {
        // GameTest deleted all preferences, so no Tutorial value exists when Play is clicked.
        // After TutFail's NextLevel and 4.1 s, the first prompt shows and the preference reads 1.
        Play("click Play DecideLevel", "click TutFail NextLevel", "wait 4.1");
        var sound = Get<SoundFxManager>("SoundFX").weapon1Fire;
        Assert.Equal(1, PlayerPrefs.GetInt("Tutorial"));
        Assert.Contains("Tutorial1: Move With the Joystic", Play("screen"));
        // The weapon sound stays off through the first two prompts and turns on only once "Tap to
        // Shoot!" appears, 13.6 s in. That prompt is gone after another 5.1 s.
        Assert.False(sound.enabled);
        Play("wait 2.5");
        Assert.Contains("Tutorial2: Swipe to Switch Lanes", Play("screen"));
        Assert.True(Rounds.hand.enabled && Rounds.handArrow.enabled);
        Play("wait 7");
        Assert.Contains("Tutorial3: Tap to Shoot!", Play("screen"));
        Assert.False(Rounds.hand.enabled || Rounds.handArrow.enabled || Rounds.tutorial1.enabled || Rounds.tutorial2.enabled);
        Assert.True(sound.enabled);
        Play("wait 5.1");
        Assert.False(Rounds.tutorial3.enabled);
    }

    [Fact]
    public void EachSpawnAsksRoundManForTheRoundsTableRow()
    {
        StartGame(Quiet);
        var roundMan = Get<RoundMan>("GameManager");
        // One spawn lets RoundMan pick round 1's row: 15 to 19 enemies, one lane and speed 1.
        // Three seconds later the speed multiplier reads 2.8.
        Play("click EnemySpawner ChooseRandomSpawnPoint", "wait 0.1");
        Assert.InRange(roundMan.enemyToSpawn, 15, 19);
        Assert.False(roundMan.bothLanes);
        Assert.Equal(1f, roundMan.speedMultiplier);
        Play("wait 3");
        Assert.Equal(2.8f, roundMan.speedMultiplier);

        // With RoundManager disabled, Ask sets the round and easy mode by hand and raises spawn.
        // Then one 0.01 s frame lets RoundMan apply that round's row.
        Rounds.enabled = false;
        void Ask(int round, bool easy)
        {
            (Rounds.roundNumber, Rounds.easyMode, roundMan.spawn) = (round, easy, true);
            Play("wait 0.01");
        }
        // Round 3 gives 4 to 8 enemies in both lanes, the double spawn time and double score.
        // Round 4 restores the default spawn time.
        Ask(3, false);
        Assert.InRange(roundMan.enemyToSpawn, 4, 8);
        Assert.True(roundMan.bothLanes);
        Assert.Equal(Rounds.doubleSpawnTime, Rounds.spawnTime);
        Assert.Equal(2f, roundMan.scoreMultiplier);
        Ask(4, false);
        Assert.Equal(Rounds.defSpawnTime, Rounds.spawnTime);
        // Round 9 turns on the power boost and weapon 3. Round 22 gives speed 3.6 and damage 6,
        // and easy round 3 gives 1 to 7 enemies at speed 1 and damage 0.5.
        Ask(9, false);
        Assert.True(Get<WeaponPickup>("Player").powerBoost);
        Assert.Equal(3, Pool.weaponEnabled);
        Ask(22, false);
        Assert.Equal(3.6f, roundMan.speedMultiplier);
        Assert.Equal(6f, roundMan.damageMultiplier);
        Ask(3, true);
        Assert.InRange(roundMan.enemyToSpawn, 1, 7);
        Assert.Equal((1f, 0.5f), (roundMan.speedMultiplier, roundMan.damageMultiplier));
        // Round 23 has no row that consumes the request, so spawn is still raised after the frame.
        Ask(23, false);
        Assert.True(roundMan.spawn);
    }

    [Fact]
    public void SpawnsFillTheChosenGroupFromThePoolAndMoveItDownItsLane()
    {
        StartGame(Quiet);
        // With the seed of 7 set in GameTest, the first random choice has no prefab to
        // instantiate. The exception shows up in the printed output, and the next call succeeds.
        Assert.Contains("ArgumentException: The Object you want to instantiate is null.", Play("click EnemySpawner ChooseRandomSpawnPoint", "wait 0.1"));
        Play("click EnemySpawner ChooseRandomSpawnPoint", "wait 0.1");
        var group = Engine.Objects.Single(g => g.name == Rounds.randomEnemy.name + "(Clone)");
        Assert.Contains(group.transform.position.z, new[] { 0.2f, 10.2f });
        Assert.All(group.GetComponentsInChildren<Enemy>(), e => Assert.Contains(Model(e),
            Pool.enemy4List.Concat(Pool.enemy5List)));
        float x = group.transform.position.x;
        Play("wait 1");
        // After 1 s the group has moved enemySpeed units toward lower x, checked to two decimals:
        // a speed of 5, for example, takes x from 60 to 55.
        Assert.Equal(x - group.GetComponent<EnemyMover>().enemySpeed, group.transform.position.x, 2);

        // RoundMan is disabled so that its next spawn cannot overwrite bothLanes. With bothLanes
        // set, one spawn makes a second pair of copies, one in each lane.
        Get<RoundMan>("GameManager").enabled = false;
        Get<RoundMan>("GameManager").bothLanes = true;
        Play("click EnemySpawner ChooseRandomSpawnPoint", "wait 0.1");
        var pair = Engine.Objects.Where(g => g.name == Rounds.randomEnemy.name + "(Clone)" && g != group).Select(g => g.transform.position.z);
        Assert.Equal(new[] { 0.2f, 10.2f }, pair.OrderBy(z => z));

        Assert.False(Rounds.unitDeath);
        // A boss group appearing sets RoundManager's unitDeath flag within a 0.1 s frame.
        Spawn(Rounds.Boss_Prefab1, 60, 10.2f);
        Play("wait 0.1");
        Assert.True(Rounds.unitDeath);
    }

    [Fact]
    public void GroupsTakeTheNextPoolModelsRoundTheRing()
    {
        StartGame(Quiet);
        // With n at 3, a five-enemy L1 group takes pool models 4, 5, 0, 1 and 2. So taking starts
        // one place past n and wraps to 0 after index 5. Every model is kinematic.
        ObjectPool.n = 3;
        var group = Spawn(Rounds.L1_Prefab1, 60, 10.2f);
        Play("wait 0.01");
        var models = group.GetComponentsInChildren<Enemy>().Select(Model);
        Assert.Equal(new[] { 4, 5, 0, 1, 2 }.Select(i => Pool.enemy1List[i]), models);
        Assert.All(models, m => Assert.True(m.GetComponent<Rigidbody>().isKinematic));
    }

    [Fact]
    public void EnemyHealthScoreAndDamageFollowTheLevelWeaponAndRoundTables()
    {
        StartGame(Quiet);
        Rounds.enabled = false;
        var groups = new[] { Rounds.L1_Prefab1, Rounds.L2_Prefab1, Rounds.L3_Prefab1, Rounds.L4_Prefab1, Rounds.L5_Prefab1, Rounds.MiniBoss_Prefab1, Rounds.Boss_Prefab1 };
        var enemies = groups.Select((g, i) => Spawn(g, 60 + 20 * i, 10.2f).GetComponentInChildren<Enemy>()).ToArray();
        Play("wait 0.1");
        // Health and score rise with the level of the group: 10 to 240 health and 50 to 2500
        // points, from L1 to the boss.
        Assert.Equal(new[] { 10, 20, 40, 80, 120, 180, 240 }, enemies.Select(e => Private(e, "enemyHealth")));
        Assert.Equal(new[] { 50, 100, 200, 300, 500, 1000, 2500 }, enemies.Select(e => Private(e, "scoreValue")));

        var boss = enemies[6];
        var weapon = Shell.Find("Weapon11");
        // Each case resets the boss to 200 and applies one hit from Weapon11. For example, weapon
        // 2 in round 9 leaves 165, a damage of 35. Round 10 adds 10 to weapons 2, 3 and 4, and
        // weapon 1 rises by 10 from round 5 to round 6.
        foreach (var (gun, round, damage) in new[] { (1, 5, 15), (1, 6, 25), (2, 5, 25), (2, 9, 35), (2, 10, 45), (3, 9, 40), (3, 10, 50), (4, 5, 60), (4, 9, 70), (4, 10, 80) })
        {
            (Pool.weaponEnabled, Rounds.roundNumber) = (gun, round);
            // The frame lets the scripts run once with the new weapon and round before the hit.
            Play("wait 0.01");
            Field(boss, "enemyHealth").SetValue(boss, 200);
            boss.gameObject.SendMessage("OnParticleCollision", weapon);
            Assert.Equal(200 - damage, Private(boss, "enemyHealth"));
        }

        var health = Manager.playerHealth;
        boss.transform.position = Shell.Find("Player").transform.position;
        Play("wait 0.01");
        // Touching the ship takes the boss from the 120 left by the last hit down to 70, and costs
        // the player 48 health.
        Assert.Equal((70, health - 48), (Private(boss, "enemyHealth"), Manager.playerHealth));
        var missile = Get<HomingMissile>("Missile0");
        Shell.Find("Missiles").SetActive(true);
        missile.meshRenderer.enabled = true;
        boss.gameObject.SendMessage("OnTriggerEnter", missile.GetComponent<Collider>());
        // A missile that hits the boss is hidden at once, while entering the TargetArea leaves the
        // boss tagged Enemy.
        Assert.False(missile.meshRenderer.enabled);
        boss.gameObject.SendMessage("OnTriggerEnter", Shell.Find("TargetArea").GetComponent<Collider>());
        Assert.Equal("Enemy", boss.tag);

        var wounded = enemies[5];
        Field(wounded, "enemyHealth").SetValue(wounded, 20);
        // Weapon 4 in round 10 does 80 damage, so one hit kills the enemy left with 20 health.
        wounded.gameObject.SendMessage("OnParticleCollision", weapon);
        // The L5 group placed at x -29.5 dies within one frame, and the mothership's damage
        // becomes 120.
        enemies[4].transform.parent.position = new Vector3(-29.5f, 6, 10.2f);
        Play("wait 0.01");
        Assert.Equal("Dead", wounded.tag);
        Assert.Equal("Dead", enemies[4].tag);
        Assert.Equal(120, Manager.motherShipDamage);
    }

    [Fact]
    public void APickupUnlocksItsWeaponWhichFallsBackToWeaponOneAfterItsTime()
    {
        StartGame(Quiet);
        var weapons = Get<WeaponPickup>("Player");
        // A drop placed on the ship unlocks weapon 2's button. Weapon 2 then lasts 15 s before
        // weapon 1 returns and the button is disabled again.
        Object.Instantiate(Manager.enemyDrop1, Shell.Find("Player").transform.position, Quaternion.identity);
        Play("wait 0.1");
        Assert.True(weapons.weaponButton2.enabled);
        Play("click Player EnableWeapon2");
        Assert.Equal((2, true, false), (Pool.weaponEnabled, weapons.weapon2.activeSelf, weapons.weapon1.activeSelf));
        Play("wait 15");
        Assert.Equal((1, true, false), (Pool.weaponEnabled, weapons.weapon1.activeSelf, weapons.weaponButton2.enabled));

        var wheel = Get<WeaponSelect>("WeaponSelect");
        // ButtonSelect toggles the wheel: a first click opens it with its buttons enabled, and a
        // second click closes it and disables them.
        Play("click WeaponSelect ButtonSelect");
        Assert.True(wheel.isOpen && wheel.weapon1Button.enabled && wheel.weapon3.enabled);
        Play("click WeaponSelect ButtonSelect");
        Assert.False(wheel.isOpen || wheel.weapon1Button.enabled || wheel.weapon3.enabled);

        // The Select is lazy, so the four clicks run only when ToArray enumerates it, each reading
        // weaponEnabled right after its own click.
        var cycle = Enumerable.Range(0, 4).Select(_ => { Play("click Player HackWeapon"); return Pool.weaponEnabled; });
        Assert.Equal(new[] { 2, 3, 4, 1 }, cycle.ToArray());
    }

    [Fact]
    public void BonusWeaponTimersCancelEachOtherAndPowerBoostKeepsWeaponThree()
    {
        StartGame(Quiet);
        var weapons = Get<WeaponPickup>("Player");
        // Weapon 2 would end at 15 s, but weapon 3, taken at 10 s, is still on at 20 s. It gives
        // way to weapon 1 only after 25.1 s, fifteen seconds after it began.
        Play("click Player EnableWeapon2", "wait 10", "click Player EnableWeapon3", "wait 10");
        Assert.Equal(3, Pool.weaponEnabled);
        Play("wait 5.1");
        Assert.Equal(1, Pool.weaponEnabled);
        // The weapon 1 and 4 pair is still on 16 s later. After a power boost, a click back to
        // weapon 1 gives weapon 3 instead.
        Play("click Player EnableWeapon1with4", "wait 16");
        Assert.Equal((4, true, true), (Pool.weaponEnabled, weapons.weapon1.activeSelf, weapons.weapon4.activeSelf));
        Play("click Player PowerBoost", "wait 16", "click Player EnableWeapon1");
        Assert.Equal((3, true), (Pool.weaponEnabled, weapons.weapon3.activeSelf));
    }

    [Fact]
    public void WeaponSoundAndParticlesGoTogetherAndFire3ShootsWhileAutoFireIsOff()
    {
        StartGame(Quiet);
        var sound = Get<SoundFxManager>("SoundFX");
        // Automatic fire is on from the start, so all three weapon 1 sounds are playing after 1.5
        // s.
        Play("wait 1.5");
        Assert.True(sound.weapon1Fire.isPlaying && sound.weapon11.isPlaying && sound.weapon12.isPlaying);
        Play("click SoundFX AutoFire", "wait 2");
        Assert.False(sound.autoFire || sound.weapon1Fire.isPlaying || sound.weapon11.isPlaying);
        // With AutoFire off, holding Fire3 for 0.1 s starts the weapon 1 sounds again.
        Play("button Fire3 down", "wait 0.1", "button Fire3 up");
        Assert.True(sound.weapon1Fire.isPlaying && sound.weapon11.isPlaying);

        var animator = sound.GetComponent<Animator>();
        // Playing an animator state switches the weapon 2 sound at once, with no frame in between.
        animator.Play("Weapon2");
        Assert.True(sound.weapon2Fire.isPlaying);
        animator.Play("Idle");
        Assert.False(sound.weapon2Fire.isPlaying);
    }

    [Fact]
    public void WeaponFourFiresTheMissilesInTurnOntoEnemiesInTheTargetArea()
    {
        StartGame(Quiet);
        Spawn(Rounds.L2_Prefab2, 60, 10.2f);
        var mover = Shell.Find("Mover").transform;
        var start = mover.position;
        // The Mover in an L2 group covers between 9 and 10.01 units in 3.5 s.
        Play("wait 3.5");
        Assert.InRange((mover.position - start).magnitude, 9, 10.01f);

        Play("click Player EnableWeapon4");
        Assert.True(Shell.Find("Missiles").activeSelf);
        var group = Spawn(Rounds.L1_Prefab1, -18, 10.2f);
        // Once weapon 4 is enabled, the first missile fires within 0.6 s at an enemy of the group
        // at x -18. Two seconds later it is hidden, MissileFire's n reads 5 and a group member is
        // dead.
        Play("wait 0.6");
        var first = Get<HomingMissile>("Missile0");
        Assert.True(first.hasFired);
        Assert.Contains(first.enemyTarget, group.GetComponentsInChildren<Enemy>().Select(e => e.gameObject));
        Assert.True(first.meshRenderer.enabled);
        Play("wait 2");
        Assert.False(first.meshRenderer.enabled);
        Assert.Equal(5, Get<MissileFire>("Player").n);
        Assert.Contains(group.GetComponentsInChildren<Enemy>(), e => e.tag == "Dead");

        Play("click Player EnableWeapon1");
        Assert.False(Shell.Find("Missiles").activeSelf);
    }

    [Fact]
    public void TheShipMovesInItsBoundsTiltsSwitchesLanesAndIsFollowed()
    {
        StartGame(Quiet);
        var ship = Shell.Find("Player").transform;
        var camera = Shell.Find("Main Camera").transform;
        Play("axis Horizontal 1", "wait 1");
        // At precision 0, any x that rounds to 0 passes: a full right stick for one second leaves
        // the ship within half a unit of 0 while its body tilts.
        Assert.Equal(0, ship.position.x, 0);
        Assert.True(Get<PlayerMovement>("Player").animTransform.rotation.z > 0.01f);
        Assert.StartsWith("Main Camera (Untagged): active at (-6.25, 8.50, -5.00) rotation (0.00000, 0.00000, 0.00000, 1.00000)", Play("show Main Camera"));
        Play("wait 5", "axis Horizontal 0");
        // After six seconds of full right stick the ship is held between x 25 and 27.6, and the
        // camera follows between -9 and 20.
        Assert.InRange(ship.position.x, 25, 27.6f);
        Assert.InRange(camera.position.x, -9, 20);
        Play("axis Vertical -1", "wait 3", "axis Vertical 0");
        Assert.InRange(ship.position.y, 1.8f, 3.5f);

        // Fire2 moves the ship to lane 10.2. The stub screen is 1920 wide, so the upward swipe at
        // x 1500 is on the right half and brings the ship back to 0.2. The same swipe at x 300, on
        // the left half, leaves it in that lane.
        Play("button Fire2 down", "wait 0.1", "button Fire2 up", "wait 2");
        Assert.Equal(10.2f, ship.position.z, 1);
        Play("swipe 1500 300 1500 700", "wait 2");
        Assert.Equal(0.2f, ship.position.z, 1);
        Play("swipe 300 300 300 700", "wait 2");
        Assert.Equal(0.2f, ship.position.z, 1);

        // Hiding the ship's renderer also turns off its blob shadow within a 0.1 s frame.
        ship.GetComponent<MeshRenderer>().enabled = false;
        Play("wait 0.1");
        Assert.False(Get<Projector>("BlobShadow").enabled);
    }

    [Fact]
    public void ADeathCostsALifeAndTheLastEndsTheGameWithTheScoreStored()
    {
        StartGame(Quiet);
        // Health set to 50 is back at 200 after 10.1 s.
        Play("set GameManager playerHealth 50", "wait 10.1");
        Assert.Equal(200, Manager.playerHealth);
        Play("set GameManager playerScore 1234");
        // Each death hides the ship for the first 0.5 s, then by 1.1 s one life is gone and health
        // is back at 200. Three deaths take lives from 2 to 0, and a fourth returns to MainMenu
        // with the score stored.
        for (int lives = 2; lives >= 0; lives--)
        {
            Play("set GameManager playerHealth 0", "wait 0.5");
            Assert.False(Shell.Find("Player").GetComponent<MeshRenderer>().enabled);
            Assert.Contains($"Lives: {lives}", Play("wait 0.6", "screen"));
            Assert.Equal(200, Manager.playerHealth);
        }
        Assert.False(Get<Image>("Life1").enabled);
        Assert.Contains("scene 0 MainMenu loaded", Play("set GameManager playerHealth 0", "wait 0.5"));
        Assert.Equal(1234, PlayerPrefs.GetInt("score"));
    }

    [Fact]
    public void TheMothershipSliderShowsItsHealthAndTheGameEndsWhenItIsGone()
    {
        StartGame(Quiet);
        Play("set GameManager motherShipDamage 150", "wait 0.1");
        // The slider shows 400 minus the mothership damage, so 150 damage gives 250, and 400
        // damage ends the game.
        Assert.Equal(250, Get<Slider>("MothershipSlider").value);
        Assert.Contains("scene 0 MainMenu loaded", Play("set GameManager motherShipDamage 400", "wait 0.1"));
    }

    [Fact]
    public void PauseFreezesTimeAndTheMenuShowsTheStoredScoreAsTheHighScore()
    {
        StartGame(Quiet);
        // Escape pauses the game with timeScale 0 and shows the Quit and Music buttons. The Pause
        // click resumes it and hides them again.
        Play("key Escape");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Shell.Find("QuitButton").activeSelf && Shell.Find("MusicButton").activeSelf);
        Play("click PauseButton Pause");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Shell.Find("QuitButton").activeSelf);

        // Leaving through the pause menu stores the score of 700, which the menu then shows as
        // both the score and the high score, with time running again.
        Play("set GameManager playerScore 700", "key Escape", "click PauseButton MainMenu", "wait 0.1");
        var screen = Play("screen");
        Assert.Contains("scene 0 MainMenu", screen);
        Assert.Contains("Score: 700", screen);
        Assert.Contains("HighScore: 700", screen);
        Assert.False(Shell.Find("MainPanel").activeSelf);
        Assert.Equal(1f, Time.timeScale);

        // Application.quitting is the stub's flag that Quit sets.
        Play("click PlayAgain DecideLevel", "click PauseButton Quit");
        Assert.True(Application.quitting);
    }

    [Fact]
    public void ChangeSceneMovesTheSceneriesInTurnAndTheAmbientTracksFollow()
    {
        StartGame(Quiet);
        var ai = Get<MothershipAI>("Mothership");
        var sound = Get<SoundFxManager>("SoundFX");
        Assert.True(sound.ambientSound1.isPlaying);
        // By 185 s the first scenery has moved to outOfTheWay and the second ambient track plays
        // alone. Each ChangeScene moves on to the next scenery and track, and after the third it
        // wraps round to the first.
        Play("wait 185");
        Assert.Equal(ai.outOfTheWay, ai.scenery1.transform.position);
        Assert.NotEqual(ai.outOfTheWay, ai.scenery2.transform.position);
        Assert.True(sound.ambientSound2.isPlaying && !sound.ambientSound1.isPlaying);
        Play("click Mothership ChangeScene");
        Assert.NotEqual(ai.outOfTheWay, ai.scenery3.transform.position);
        Assert.True(sound.ambientSound3.isPlaying && !sound.ambientSound2.isPlaying);
        Play("click Mothership ChangeScene");
        Assert.Equal(ai.outOfTheWay, ai.scenery3.transform.position);
        Assert.True(sound.ambientSound1.isPlaying && !sound.ambientSound3.isPlaying);
    }

    [Fact]
    public void IntroMusicStopsAndGoesWhenTheGameLoads()
    {
        // Fetched before the game loads, while it is still in the menu scene.
        var intro = Get<IntroAudio>("IntroAudio");
        StartGame();
        // The implicit bool of a Unity Object is false once the object is destroyed, yet the C#
        // reference can still be read to check that the music stopped.
        Assert.False(intro);
        Assert.False(intro.introAudio.isPlaying);
    }
}
