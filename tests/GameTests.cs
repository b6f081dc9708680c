using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The jobs of the game scene, "Mothership_Scene_1", played from the menu with the tutorial done.</summary>
public class GameTests : GameTest
{
    /// <summary>Inspector values that keep RoundManager from spawning: its first spawn waits 10000 s.</summary>
    static readonly string[] Quiet = { "set EnemySpawner spawnTime 10000", "set EnemySpawner doubleSpawnTime 10000" };

    /// <summary>Loads the game from the menu; the settings come before its first frame, as the inspector's do.</summary>
    string StartGame(params string[] settings)
    {
        PlayerPrefs.SetInt("Tutorial", 1);
        return Play("click Play DecideLevel") + Play(settings) + Play("wait 0.01");
    }

    static RoundManager Rounds => Get<RoundManager>("EnemySpawner");
    static GameManager Manager => Get<GameManager>("GameManager");
    static ObjectPool Pool => Get<ObjectPool>("GameManager");

    static GameObject Spawn(GameObject group, float x, float lane) => Object.Instantiate(group, new Vector3(x, 6, lane), Quaternion.identity);

    static object Private(object script, string field) =>
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(script);

    [Fact]
    public void HardcoreRoundsAreAnnouncedEveryNinetySecondsInSlowMotion()
    {
        StartGame(Quiet);
        Assert.Contains("RoundStart: Round 1", Play("screen"));
        Assert.Contains("RoundStart: Round 2", Play("wait 90.5", "screen"));
        Assert.Equal(0.2f, Time.timeScale);
        Play("wait 5");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Rounds.roundStart.enabled);
        Assert.Contains("RoundStart: Round 10", Play("wait 748.5", "screen"));
        Assert.Equal(21, Rounds.roundNumber);
    }

    [Fact]
    public void NormalRoundsChangeTheSceneryAndTheLastRoundWinsTheGame()
    {
        StartGame("set EnemySpawner hardCoreMode false", "set EnemySpawner spawnTime 30", "set EnemySpawner doubleSpawnTime 30",
            "set GameManager motherShipDamage -1000000", "set GameManager initPlayerHealth 1000000");
        Assert.Contains("RoundStart: Double Round!", Play("wait 186", "screen"));
        var mothership = Get<MothershipAI>("Mothership");
        Play("wait 100");
        Assert.Equal(2, mothership.sceneNumber);
        var output = Play("wait 2000");
        Assert.Contains("scene 0 MainMenu loaded", output);
        Assert.True(PlayerPrefs.GetInt("score") > 0);
    }

    [Fact]
    public void EnemiesShotDownScoreDropAWeaponDissolveFallAndAreParkedAtThePool()
    {
        StartGame(Quiet);
        var group = Spawn(Rounds.L5_Prefab1, 60, 0.2f);
        var enemy = group.GetComponentInChildren<Enemy>();
        Play("wait 0.01");
        var model = enemy.transform.Cast<Transform>().Single();
        Play("wait 2");
        Assert.Equal("Dead", enemy.tag);
        Assert.True(model.GetComponentInChildren<Dissolve>().isDead);
        Assert.True(enemy.transform.position.y < 6);
        Assert.Equal(1, Engine.Objects.Count(g => g.name.StartsWith("WeaponDrop")));
        Assert.True(Manager.playerScore >= 500);
        var popups = Engine.Objects.Where(g => g.name == "ScorePopup(Clone)").ToList();
        Assert.NotEmpty(popups);
        Assert.All(popups, p => Assert.Equal("500!", p.GetComponent<TextMesh>().text));
        Play("wait 2");
        Assert.Null(model.parent);
        Assert.Equal(Pool.transform.position, model.position);
    }
}
