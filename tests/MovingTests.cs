/*
 * Checks the per-frame movers: tilt-driven motion, clamped vertical sliding, drifting and wrapping
 * clouds, timed jump impulses, scrollbar steering and pointer dragging. The constructor fixes the
 * unscaled frame time at 0.5 s, and most expected values below work out as a rate times half a
 * second per frame. Input.acceleration, Input.mousePosition and the scrollbar values are set
 * directly before the frames run.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MovingTests : HostTest
{
    public MovingTests()
    {
        // Frames in these tests advance by half a second of unscaled time each.
        Time.unscaledDeltaTime = 0.5f;
    }

    [Theory]
    [InlineData(1, 5)]
    [InlineData(12, -5)]
    public void AccelUpr_MovesByTiltAndTheOtherWayInScene12(int scene, float x)
    {
        // Two frames with tilt (1, 0.5) give (5, 2.5) in scene 1, and scene 12 mirrors that to
        // (-5, -2.5).
        SceneManager.LoadScene(scene);
        AccelUpr thing = Add<AccelUpr>();
        Input.acceleration = new Vector3(1, 0.5f, 0);
        Frames(2, thing);
        Assert.Equal(x, thing.transform.position.x);
        Assert.Equal(x / 2, thing.transform.position.y);
    }

    [Fact]
    public void ReshotkaAcceler_MovesByTiltBetweenMinus36AndMinus10()
    {
        reshotkaAcceler bars = Add<reshotkaAcceler>();
        bars.transform.position = new Vector2(4, -20);
        Input.acceleration = new Vector3(0, 4, 0);
        // One fixed step with tilt 4 raises y from -20 to -17. Three more steps would pass -10,
        // which is where it stops.
        Frames(1, bars, "FixedUpdate");
        Assert.Equal(-17, bars.transform.position.y);
        Frames(3, bars, "FixedUpdate");
        Assert.Equal(-10, bars.transform.position.y);
        // A strong downward tilt drives y to the -36 floor in one step, and x is never touched.
        Input.acceleration = new Vector3(0, -40, 0);
        Frames(1, bars, "FixedUpdate");
        Assert.Equal(-36, bars.transform.position.y);
        Assert.Equal(4, bars.transform.position.x);
    }

    [Fact]
    public void CloudDvizh_DriftsLeftAndComesBackAt200()
    {
        cloudDvizh cloud = Add<cloudDvizh>();
        cloud.speed = 10;
        cloud.transform.position = new Vector2(-190, 7);
        // At speed 10, one half-second frame moves the cloud from -190 to -195. The second frame
        // would reach -200, but the cloud is put back at 200 with y kept at 7.
        Frames(1, cloud);
        Assert.Equal(-195, cloud.transform.position.x);
        Frames(1, cloud);
        Assert.Equal(200, cloud.transform.position.x);
        Assert.Equal(7, cloud.transform.position.y);
    }

    [Fact]
    public void Dvizh_DriftsRightAt2ASecond()
    {
        dvizh thing = Add<dvizh>();
        // Four half-second frames make two seconds, so at 2 per second x reaches 4.
        Frames(4, thing);
        Assert.Equal(4, thing.transform.position.x);
    }

    [Fact]
    public void Jumping_PushesUpOnceTwoSecondsHaveGathered()
    {
        jumping thing = Add<jumping>();
        thing.rb = thing.gameObject.AddComponent<Rigidbody2D>();
        // Three frames gather only 1.5 s, so nothing happens yet. The fourth frame completes two
        // seconds and gives an upward velocity of 15, and four more frames bring it to 30.
        Frames(3, thing);
        Assert.Equal(0, thing.rb.velocity.y);
        Frames(1, thing);
        Assert.Equal(15, thing.rb.velocity.y);
        Frames(4, thing);
        Assert.Equal(30, thing.rb.velocity.y);
    }

    [Fact]
    public void Samolet_TwoScrollbarsSteerIt()
    {
        samolet plane = Add<samolet>();
        plane.br1 = Add<Scrollbar>();
        plane.br2 = Add<Scrollbar>();
        plane.br1.value = 1;
        plane.br2.value = 0.4f;
        // Two frames with br1 at 1 and br2 at 0.4 are expected to put the plane at x 2.5 and y
        // close to 1.
        Frames(2, plane);
        Assert.Equal(2.5f, plane.transform.position.x);
        Assert.Equal(1, plane.transform.position.y, 3);
    }

    [Fact]
    public void Screen_FollowsThePointerWhenDraggedAtZMinus8()
    {
        screen thing = Add<screen>();
        Input.mousePosition = new Vector3(30, 40, 0);
        // Expects the pointer's x and y, with z forced to -8.
        Send(thing, "OnMouseDrag");
        Assert.Equal(new Vector3(30, 40, -8), thing.transform.position);
    }
}
