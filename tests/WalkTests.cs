/*
 * Checks three walking scripts. Two of them read the Horizontal and Vertical axes and set a
 * Rigidbody2D velocity, a companion's position and both Animators' walk flags; the third moves its
 * transform directly by the arrow keys. Axes sets both axes and runs one half-second frame, so a
 * speed of 5 moves the body 2.5 units. Facing is read from the x scale of body and companion. The
 * three walk flags are checked as a set, so exactly the expected ones must be true.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class WalkTests : SceneTest
{
    static readonly string[] WalkFlags = { "isWalking_right", "isWalking_up", "isWalking_down" };
    static readonly string[] CompanionFlags = { "Hoja_desno_fant", "Hoja_gor_fant", "Hoja_dol_fant" };

    /// <summary>The walking character with its body and Animator, and the companion it drags along.</summary>
    static (GameObject body, GameObject companion) MakeWalker<T>() where T : MonoBehaviour
    {
        var body = new GameObject("Igralec");
        var rigidbody = body.AddComponent<Rigidbody2D>();
        body.AddComponent<Animator>();
        var companion = new GameObject("Igralec2");
        companion.AddComponent<Animator>();
        var walk = body.AddComponent<T>();
        // rb and igralec2 are public fields filled by reflection, under the same names in both
        // axis-driven scripts.
        typeof(T).GetField("rb").SetValue(walk, rigidbody);
        typeof(T).GetField("igralec2").SetValue(walk, companion);
        return (body, companion);
    }

    /// <summary>The arrow-key walker with its Inspector speed of 4.</summary>
    static hoja MakeArrowWalker()
    {
        var walker = new GameObject("Igralec").AddComponent<hoja>();
        // speed is a private field, so it is set by reflection with NonPublic.
        typeof(hoja).GetField("speed", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(walker, 4f);
        return walker;
    }

    static void Axes(float horizontal, float vertical)
    {
        Input.axes["Horizontal"] = horizontal;
        Input.axes["Vertical"] = vertical;
        Engine.RunFrame(0.5f);
    }

    static void AssertFacing(GameObject body, GameObject companion, float scaleX)
    {
        Assert.Equal(scaleX, body.transform.localScale.x);
        Assert.Equal(scaleX, companion.transform.localScale.x);
    }

    static void AssertFlags(GameObject body, GameObject companion, bool right, bool up, bool down)
    {
        bool[] expected = { right, up, down };
        for (var i = 0; i < 3; i++)
        {
            Assert.Equal(expected[i], body.GetComponent<Animator>().GetBool(WalkFlags[i]));
            Assert.Equal(expected[i], companion.GetComponent<Animator>().GetBool(CompanionFlags[i]));
        }
    }

    [Fact]
    public void TopDownWalkFollowsTheAxesWithTheCompanionBeside()
    {
        var (body, companion) = MakeWalker<AnimacijaLevel1>();
        Axes(1, 0);
        // Velocity (5, 0) means a speed of 5; the body moves 5 × 0.5 = 2.5 in the frame, and the
        // companion ends at x 0.6.
        Assert.Equal(new Vector2(5, 0), body.GetComponent<Rigidbody2D>().velocity);
        Assert.Equal(new Vector3(2.5f, 0, 0), body.transform.position);
        Assert.Equal(new Vector3(0.6f, 0, 0), companion.transform.position);
        AssertFacing(body, companion, 0.1f);
        AssertFlags(body, companion, true, false, false);

        Axes(-1, 0);
        // Walking left only flips the sign of both x scales.
        AssertFacing(body, companion, -0.1f);

        Axes(0, 1);
        Assert.Equal(new Vector2(0, 5), body.GetComponent<Rigidbody2D>().velocity);
        AssertFlags(body, companion, false, true, false);
        Axes(0, 0);
        Axes(0, -1);
        AssertFlags(body, companion, false, false, true);
        Axes(0, 0);
        AssertFlags(body, companion, false, false, false);
    }

    [Fact]
    public void SideWalkReadsOnlyTheHorizontalAxis()
    {
        var (body, companion) = MakeWalker<Premikanjelevodesno>();
        Axes(1, 1);
        // The vertical axis of 1 is ignored: velocity keeps y at 0.
        Assert.Equal(new Vector2(5, 0), body.GetComponent<Rigidbody2D>().velocity);
        Assert.Equal(new Vector3(-3, 0, 0), companion.transform.position);
        AssertFacing(body, companion, 0.5f);
        AssertFlags(body, companion, true, false, false);

        Axes(-1, 0);
        AssertFacing(body, companion, -0.5f);
        Axes(0, 0);
        AssertFlags(body, companion, false, false, false);
    }

    [Fact]
    public void ArrowKeysMoveBySpeedPerSecond()
    {
        var walker = MakeArrowWalker();
        Input.heldKeys.Add(KeyCode.LeftArrow);
        Engine.RunFrame(0.5f);
        // Speed 4 for 0.5 seconds moves 2 units left; then 0.25 seconds to the right moves 1 back,
        // to -1.
        Assert.Equal(new Vector3(-2, 0, 0), walker.transform.position);
        Input.heldKeys.Remove(KeyCode.LeftArrow);
        Input.heldKeys.Add(KeyCode.RightArrow);
        Engine.RunFrame(0.25f);
        Assert.Equal(new Vector3(-1, 0, 0), walker.transform.position);
    }

    [Fact]
    public void DiagonalsSetNoWalkFlagAndBothArrowsCancel()
    {
        var (body, companion) = MakeWalker<AnimacijaLevel1>();
        Axes(1, 1);
        // Both axes at 1 give velocity (5, 5), yet no flag is set, so only a pure direction sets
        // one.
        Assert.Equal(new Vector2(5, 5), body.GetComponent<Rigidbody2D>().velocity);
        AssertFlags(body, companion, false, false, false);
        Axes(-1, -1);
        AssertFlags(body, companion, false, false, false);

        Input.heldKeys.Add(KeyCode.LeftArrow);
        Input.heldKeys.Add(KeyCode.RightArrow);
        var walker = MakeArrowWalker();
        Engine.RunFrame(0.5f);
        // Left and right held together leave the walker where it started.
        Assert.Equal(new Vector3(0, 0, 0), walker.transform.position);
    }
}
