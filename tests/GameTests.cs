/*
 * Plays the Lion and Monkey scenes through Game.Start and Game.Play and checks positions, clone
 * counts, hearts, Animator values and scene names read back from Host.objects. Host, Game, Input,
 * the seeded Random and HudController's lives are static and shared, so the assembly attribute
 * runs the tests one at a time and every test first sets lives and loads a scene. Put moves
 * objects between frames to stage a hit or a goal directly instead of playing up to it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// What the game does, played through the example's scenes on the stand-in's frames.
public class GameTests
{
    // HudController keeps the lives in a static field for the whole game: each test sets them first.
    static void Start(string scene, int lives = 5)
    {
        Lives(lives);
        Game.Start(scene);
    }

    /// <summary>
    /// The field is private and static, so it is set through reflection with a null instance.
    /// </summary>
    static void Lives(int lives) => typeof(HudController).GetField("life", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, lives);

    /// <summary>
    /// Fails the test if Play rejects the line, which would otherwise run no frame without notice.
    /// </summary>
    static void Run(string keys) => Assert.True(Game.Play(keys));

    static GameObject[] Kind(string prefab) => Host.objects.Where(g => g.name == prefab + "(Clone)").ToArray();

    static Vector3 At(GameObject g) => g.transform.position;

    static void Put(GameObject g, float x, float y, float z) => g.transform.position = new Vector3(x, y, z);

    [Fact]
    public void LionIsLaidOut()
    {
        Start("Lion");
        Run(". 2");
        Assert.Equal(new[] { 28, 64, 9, 11 }, new[] { "Steps", "Wall", "Jug", "Ring" }.Select(k => Kind(k).Length));
        Assert.Equal(50, Kind("Steps")[0].transform.eulerAngles.x);
        Assert.Equal(180, Kind("Jug")[0].transform.eulerAngles.y);
    }

    [Fact]
    public void TheTigerRunsJumpsFromTheGroundAndLands()
    {
        Start("Lion");
        Run("d 30");
        var tiger = Game.player;
        // 30 frames at 1/60 s is half a second; going from x -33 to -28 is 5 units, the SpeedMov
        // of 10 a second set in Lion.
        Assert.Equal(-28, At(tiger).x, 2);
        Run("w 20");
        Assert.True(At(tiger).y > 5);
        var rb = tiger.GetComponent<Rigidbody>();
        float vy = rb.velocity.y;
        // A second W in the air does not jump again: vertical speed keeps falling and only one
        // JumpSound clone exists.
        Run("w");
        Assert.True(rb.velocity.y < vy);
        Assert.Single(Kind("JumpSound"));
        Run(". 75");
        Assert.Equal(1, At(tiger).y, 0);
        Assert.Equal(0, rb.velocity.y);
        Assert.True(tiger.GetComponent<TigerLogic>().CanJump);
        Assert.Empty(Kind("JumpSound"));
    }

    [Fact]
    public void RingsRollLeftAndResetRingSendsThemBack()
    {
        Start("Lion");
        Run(". 2");
        var ring = Kind("Ring")[0];
        float x = At(ring).x;
        Run(". 10");
        // 10 frames move a ring 0.5 units left, which is 3 units a second.
        Assert.Equal(x - 0.5f, At(ring).x, 3);
        Put(ring, -67, 3, 0);
        Run(".");
        Assert.Equal(222f, At(ring).x);
    }

    [Fact]
    public void ARingOrAJugCostsAHeartAndTheLastLifeTheTiger()
    {
        Start("Lion");
        Run(". 2");
        var old = Kind("Ring");
        // At -32 the ring's box overlaps the tiger's: x is 1 apart against half widths summing to
        // 1.5, and y is 2 apart against 2.2.
        Put(old[0], -32, 3, 0);
        Run(".");
        Assert.Equal(3, Game.Hearts());
        Assert.Equal(-33f, At(Game.player).x);
        Assert.Equal(Enumerable.Range(0, 11).Select(k => 25f * k), Kind("Ring").Select(r => At(r).x));
        Assert.DoesNotContain(old[5], Host.objects);
        Put(Game.player, -7, 1, 0);
        Run("d 2");
        Assert.Equal(2, Game.Hearts());
        Assert.Equal(-33f, At(Game.player).x);
        Lives(1);
        Put(Game.player, -7, 1, 0);
        Run("d 2");
        Assert.DoesNotContain(Game.player, Host.objects);
        Assert.Contains("Tiger gone", Game.Status());
    }

    [Fact]
    public void TheTigerAtTheGoalLoadsMonkey()
    {
        var log = new StringWriter();
        Console.SetOut(log);
        Start("Lion");
        Run(". 2");
        Put(Kind("Ring")[0], 257.6f, 5, 0);
        Run(". 2");
        // The tiger's box meets the Goal's only once its x passes 254, about seven frames at 10
        // units a second.
        Put(Game.player, 253, 1, 0);
        Run("d 10");
        // Object.ToString gives the name, then the type in brackets, so this finds a TigerLogic
        // component written to the log.
        Assert.Contains("Tiger (TigerLogic)", log.ToString());
        Assert.Equal("Monkey", Host.scene);
        Assert.Equal("Charlie", Game.player.name);
    }

    [Theory]
    [InlineData(5, 4)]
    [InlineData(4, 3)]
    [InlineData(3, 2)]
    [InlineData(2, 1)]
    [InlineData(1, 0)]
    public void MonkeyIsLaidOutAndTheHeartsLostStayLost(int lives, int hearts)
    {
        // In each case one heart fewer than the lives set is shown.
        Start("Monkey", lives);
        Run(". 2");
        Assert.Equal(new[] { 28, 63, 12 }, new[] { "Steps", "Wall", "Monkey" }.Select(k => Kind(k).Length));
        Assert.Equal(hearts, Game.Hearts());
    }

    [Fact]
    public void CharlieRunsAndJumpsFromTheRopeAndTheAnimatorFollows()
    {
        Start("Monkey");
        Run("d 30");
        var anim = Game.player.GetComponent<Animator>();
        Assert.Equal(-47, At(Game.player).x, 2);
        Assert.Equal(1, anim.GetFloat("SpeedY"));
        Assert.True(anim.GetBool("Grounded"));
        Run("w");
        Assert.True(anim.GetBool("jump"));
        Run(". 20");
        Assert.True(At(Game.player).y > 13);
        Assert.Equal(0, anim.GetFloat("SpeedY"));
        Assert.False(anim.GetBool("Grounded") || anim.GetBool("jump"));
        Run(". 80");
        Assert.Equal(11, At(Game.player).y, 0);
        Assert.True(anim.GetBool("Grounded"));
    }

    [Fact]
    public void MonkeysComeLeftGoBackAndHitCharlie()
    {
        Start("Monkey");
        Run(". 2");
        var old = Kind("Monkey");
        float x = At(old[0]).x;
        Run(". 15");
        // 15 frames move a monkey 1 unit, 4 units a second, the velo set on its prefab.
        Assert.Equal(x - 1, At(old[0]).x, 3);
        Put(old[0], -69, 10.9f, 7.11f);
        Run(".");
        Assert.Equal(196.7f, At(old[0]).x);
        Put(old[1], -50, 10.9f, 7.11f);
        Run(".");
        Assert.Equal(3, Game.Hearts());
        Assert.Equal(-51f, At(Game.player).x);
        Assert.Equal(-25f, Kind("Monkey").Min(m => At(m).x));
        Assert.DoesNotContain(old[0], Host.objects);
        Lives(1);
        Put(Kind("Monkey")[0], -50, 10.9f, 7.11f);
        Run(".");
        Assert.DoesNotContain(Game.player, Host.objects);
    }

    [Fact]
    public void CharlieAtTheGoalAsksForBall()
    {
        Start("Monkey");
        Run(". 2");
        // Charlie's box meets the Goal's once x passes 204.25, about ten frames at 8 units a
        // second; Build knows no Ball scene, so it loads empty.
        Put(Game.player, 203, 10.9f, 7.11f);
        Run("d 20");
        Assert.Equal("Ball", Host.scene);
        Assert.Empty(Host.objects);
        Assert.Contains("empty scene", Game.Status());
    }

    [Theory]
    [InlineData("Lion", 20)]
    [InlineData("Monkey", 30)]
    public void TheAudienceFlashesAndEachFlashGoesAfterATenthOfASecond(string scene, int every)
    {
        Start(scene);
        // A flash must appear on frame every: none after every - 1 frames, one after 5 more, gone
        // one frame later, 6 frames or a tenth of a second at 1/60 s; the next shows at frame 2 x
        // every.
        Run($". {every - 1}");
        Assert.Empty(Kind("Flash"));
        Run(". 6");
        Assert.Single(Kind("Flash"));
        Run(".");
        Assert.Empty(Kind("Flash"));
        Run($". {every - 6}");
        Assert.Single(Kind("Flash"));
    }

    [Fact]
    public void AStageLightSweepsAndGoesAfterSevenSeconds()
    {
        Start("Lion");
        Run(". 2");
        var light = Host.objects.Single(g => g.name.StartsWith("Light"));
        var at = At(light);
        Assert.Equal(12, at.y, 3);
        Assert.InRange(at.x, -64, 175);
        Run(". 60");
        // In one second the light moves 15 units, counted as x change plus z change; 2 + 60 + 359
        // = 421 frames is just past seven seconds.
        Assert.Equal(15, Math.Abs(At(light).x - at.x) + Math.Abs(At(light).z - at.z), 3);
        Run(". 359");
        Assert.DoesNotContain(light, Host.objects);
        Run(". 81");
        Assert.Single(Host.objects, g => g.name.StartsWith("Light"));
    }

    [Fact]
    public void TheHorseFollowsTheHorizontalAxis()
    {
        Start("Lion");
        Run("a");
        var anim = UnityEngine.Object.FindObjectOfType<CharlieMoved>().GetComponent<Animator>();
        Assert.Equal(-1, anim.GetFloat("SpeedY"));
        Assert.Equal(0, anim.GetFloat("SpeedX"));
        Run("d");
        Assert.Equal(1, anim.GetFloat("SpeedY"));
    }

    [Fact]
    public void ALineNotOfKeysAndFramesIsSkipped()
    {
        Start("Lion");
        int frame = Host.frame;
        // Neither line matches, so no frame runs; "dw 3" then runs exactly three.
        Assert.False(Game.Play("jump"));
        Assert.False(Game.Play("d x"));
        Run("dw 3");
        Assert.Equal(frame + 3, Host.frame);
    }
}
