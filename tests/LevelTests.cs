/*
 * Each test builds the level, holds keys through Input.held and steps Engine.Frame. It then checks
 * rat movement, the enemy's patrol turns, the key and gate, being caught, the timer and the win
 * scene. The registry is static, so the tests rely on Build clearing it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelTests
{
    /// <summary>
    /// Gives the first object with that name, or null if there is none.
    /// </summary>
    static GameObject Get(string name) => GameObject.all.Find(o => o.name == name);

    /// <summary>
    /// The keys replace any held before and stay held for every frame of this call.
    /// </summary>
    static void Play(int frames, params KeyCode[] keys)
    {
        Input.held = keys.ToHashSet();
        for (int i = 0; i < frames; i++)
            Engine.Frame();
    }

    [Fact]
    public void KeysMoveBothRatsUpAndDownTogetherAndSidewaysMirrored()
    {
        Level.Build();
        Play(10, KeyCode.W, KeyCode.D);
        Play(5, KeyCode.DownArrow, KeyCode.LeftArrow);
        Vector3 a = Get("Rat1").transform.position, b = Get("Rat2").transform.position;
        // Rat1 moves from -2 to -1.7 and Rat2 from 4 to 3.7: the same 0.3 each way, mirrored by
        // their directions 1 and -1.
        Assert.Equal(0.3, a.y, 0.001);
        Assert.Equal(a.y, b.y);
        Assert.Equal(-1.7, a.x, 0.001);
        Assert.Equal(3.7, b.x, 0.001);
    }

    [Fact]
    public void EnemyWalksAndTurnsAtPointBThenAtPointA()
    {
        Level.Build();
        IAEnemy enemy = Get("Enemy").GetComponent<IAEnemy>();
        Play(40);
        Assert.Equal(-1, enemy.direction);
        Assert.True(enemy.transform.position.x > 2.5f);
        Play(75);
        Assert.Equal(1, enemy.direction);
        Assert.True(enemy.transform.position.x < -2.5f);
    }

    [Fact]
    public void CaughtRatPlaysItsSoundAndTheLevelResets()
    {
        TimeManager time = Level.Build();
        Play(20, KeyCode.A);
        Play(55, KeyCode.S);
        AudioSource hit = Get("Rat1").GetComponent<AudioSource>();
        // The test steps one frame at a time, for at most 100 frames, until the first sound. This
        // way it does not depend on the exact frame of the catch.
        for (int i = 0; i < 100 && hit.plays == 0; i++)
            Play(1);
        Assert.Equal(1, hit.plays);
        // After the catch Rat1 is back at its build position (-2, 0), the key and gate are active
        // again, and the timer shows 120.
        Assert.Equal(new Vector3(-2, 0, 0), Get("Rat1").transform.position);
        Assert.Equal(0, Get("Enemy").transform.position.x, 0.1);
        Assert.True(Get("Key").activeSelf && Get("Gate").activeSelf);
        Assert.Equal("TIME: 120", time.txtTime.text);
    }

    [Fact]
    public void RatAtTheKeyHidesItAndOpensTheGate()
    {
        Level.Build();
        Play(20, KeyCode.A);
        Assert.False(Get("Key").activeSelf);
        Assert.False(Get("Gate").activeSelf);
    }

    [Fact]
    public void GoalLoadsWinMenuOnlyOnceBothRatsAreIn()
    {
        // Main reads these lines: 70 frames with W held, a blank line that prints without
        // stepping, then 30 frames with D held.
        System.Console.SetIn(new System.IO.StringReader("70 W\n \n30 D"));
        typeof(Level).Assembly.EntryPoint.Invoke(null, null);
        Assert.False(Get("Rat1").activeSelf);
        Assert.True(Get("Rat2").activeSelf);
        // With only Rat1 at the goal, no scene has loaded yet. Thirty more frames of D bring Rat2
        // in as well.
        Assert.Null(SceneManager.loaded);
        Play(30, KeyCode.D);
        Assert.Equal("winMenu", SceneManager.loaded);
    }

    [Fact]
    public void TimerCountsDownEachSecondAndResetsTheLevelAtZero()
    {
        TimeManager time = Level.Build();
        Play(60, KeyCode.A);
        // Sixty frames of 0.02 seconds make 1.2 seconds, so one whole second comes off 120.
        Assert.Equal("TIME: 119", time.txtTime.text);
        Play(6060);
        Assert.Equal("TIME: 0", time.txtTime.text);
        Assert.True(Get("Key").activeSelf);
        Play(1);
        Assert.Equal("TIME: 120", time.txtTime.text);
    }
}
