using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The stand-in's scene and clock are static: the tests share one class, so they run one at a
/// time, and each starts on a scene of its own.
/// </summary>
public class GameTests
{
    public GameTests()
    {
        // Clear resets scene, pending destroys and time but not PlayerPrefs, so each test that
        // depends on Level saves it itself.
        Engine.Clear();
    }

    static void Run(int frames)
    {
        for (int frame = 0; frame < frames; frame++)
            Engine.Step(0.02f);
    }

    /// <summary>
    /// A switched-off enemy under the root, aimed at a player placed at the given point.
    /// </summary>
    static EnemyAI Enemy(string root, string name, Vector3 player)
    {
        var human = new GameObject(name) { tag = "Enemy" };
        // Reusing an existing root lets several humans share one parent, as SavedLevelPicksTheRoot
        // needs.
        human.transform.parent = (GameObject.Find(root) ?? new GameObject(root)).transform;
        var enemy = human.AddComponent<EnemyAI>();
        enemy.enabled = false;
        enemy.enemy = enemy.SpawnPoint = human.transform;
        // Each call adds a new Player; the nested initializer sets the position on the transform
        // that constructor already made.
        enemy.Player = new GameObject("Player") { transform = { position = player } }.transform;
        // Every enemy gets its own template named Bullet, so the fired copies are named
        // Bullet(Clone).
        enemy.Bullet = new GameObject("Bullet").AddComponent<Rigidbody>();
        return enemy;
    }

    static void Hit(string tag)
    {
        var wall = new GameObject("Wall");
        wall.AddComponent<check>();
        wall.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("Shot") { tag = tag } });
    }

    static Rigidbody[] Shots()
    {
        // Filtering by name leaves out the templates, which also carry a Rigidbody.
        return Object.FindObjectsOfType<Rigidbody>().Where(r => r.gameObject.name == "Bullet(Clone)").ToArray();
    }

    [Fact]
    public void BulletHitSwitchesOnTheLevelsHumanThatThenShootsAtThePlayer()
    {
        PlayerPrefs.SetInt("Level", 1);
        EnemyAI human = Enemy("Level_2", "Human_1", new Vector3(18, 0, 24));
        // Same human name under a different root, so only the root chosen from Level separates the
        // two.
        EnemyAI other = Enemy("Level_3", "Human_1", new Vector3(18, 0, 24));
        other.transform.position = new Vector3(0, 0, 5);
        // Ten frames while disabled: Step skips the enemy, so no shot exists yet.
        Run(10);
        Assert.Empty(Shots());

        Hit("Bullet");
        // Sixty frames are 1.2 s, over which exactly three shots are expected.
        Run(60);

        Assert.True(human.enabled);
        Assert.False(other.enabled);
        Rigidbody[] shots = Shots();
        Assert.Equal(3, shots.Length);
        Assert.All(shots, shot =>
        {
            Assert.Equal(human.SpawnPoint.position, shot.transform.position);
            // The player at (18, 0, 24) is 30 units from the origin, so the unit direction is
            // (0.6, 0, 0.8) and a force of 2000 along it is (1200, 0, 1600); the 0.1 margin
            // absorbs float error from the rotation.
            Assert.True((shot.force - new Vector3(1200, 0, 1600)).magnitude < 0.1f);
        });
    }

    [Fact]
    public void EffectDimsExpiresAndLeavesItsSpawnEnd()
    {
        var effect = new GameObject("Effect");
        effect.transform.position = new Vector3(5, 1, 0);
        effect.AddComponent<Light>().intensity = 2;
        var setting = effect.AddComponent<ParticleSetting>();
        setting.SpawnEnd = new GameObject("Smoke");
        setting.PositionOffset = new Vector3(0, 1, 0);
        setting.RandomRotation = true;

        // Twenty-five frames are 0.5 s, by which the light should have gone from 2 to 1.75.
        Run(25);
        Assert.NotEqual(Quaternion.identity, effect.transform.rotation);
        Assert.Equal(1.75f, effect.GetComponent<Light>().intensity, 3);
        // The implicit bool is true until Destroy's removal at the end of a frame.
        Assert.True(effect);

        Run(30);
        Assert.False(effect);
        // The SpawnEnd copy lands at the effect's (5, 1, 0) plus the offset (0, 1, 0).
        Assert.Equal(new Vector3(5, 2, 0), GameObject.Find("Smoke(Clone)").transform.position);
    }

    [Fact]
    public void OtherTagsDoNothing()
    {
        PlayerPrefs.SetInt("Level", 1);
        EnemyAI human = Enemy("Level_2", "Human_1", new Vector3(30, 0, 0));

        Hit("Enemy");

        Assert.False(human.enabled);
    }

    [Fact]
    public void BulletHitWithNoEnemyTaggedSwitchesNothingOn()
    {
        PlayerPrefs.SetInt("Level", 1);
        EnemyAI human = Enemy("Level_2", "Human_1", new Vector3(30, 0, 0));
        human.gameObject.tag = "Untagged";

        Hit("Bullet");

        Assert.False(human.enabled);
    }

    [Theory]
    [InlineData(0, "Level_1", new[] { "Human" })]
    [InlineData(4, "Level_5", new[] { "Human_1", "Human_2", "Human_3" })]
    [InlineData(6, "Level_6", new[] { "Human_1", "Human_2", "Human_3" })]
    public void SavedLevelPicksTheRoot(int level, string root, string[] humans)
    {
        PlayerPrefs.SetInt("Level", level);
        // Ten roots Level_1 to Level_10 each get the listed humans; the rows expect level 0 to
        // pick Level_1 and 4 to pick Level_5, but 6 to pick Level_6.
        EnemyAI[] enemies = Enumerable.Range(1, 10)
            .SelectMany(i => humans.Select(name => Enemy("Level_" + i, name, new Vector3(30, 0, 0))))
            .ToArray();

        Hit("Bullet");

        Assert.All(enemies, enemy => Assert.Equal(enemy.transform.parent.gameObject.name == root, enemy.enabled));
    }

    [Theory]
    [InlineData(30, 100, 1)]
    [InlineData(50, 0, 0)]
    public void OnlyAPlayerUnderFiftyUnitsOnTheGroundDrawsAShot(float x, float height, int shots)
    {
        // (30, 100, 0) is about 104 units away yet should draw a shot, while (50, 0, 0) at exactly
        // 50 should not, so height is left out and the limit is strict.
        EnemyAI enemy = Enemy("Level_2", "Human_1", new Vector3(x, height, 0));
        // Enabled directly, skipping check and PlayerPrefs.
        enemy.enabled = true;

        Run(10);

        Assert.Equal(shots, Shots().Length);
    }
}
