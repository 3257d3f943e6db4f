/*
 * Tests that scene components behave as expected over simulated time. Objects are built inside a
 * load callback and set up through Inspector.Fill, which sets named fields. The assertions check
 * the results after the load and after each Engine.Frame step.
 */
using UnityEngine;
using Xunit;

public class SceneTests
{
    [Fact]
    public void MoversMoveBySpeedTimesElapsedTime()
    {
        MoveTransform mover = null;
        MoveTransformForward forward = null;
        Scene.Load(() =>
        {
            mover = Inspector.Fill(new GameObject("Mover").AddComponent<MoveTransform>(), "_direction", new Vector3(1, 0, 0), "_space", Space.World);
            forward = new GameObject("Forward").AddComponent<MoveTransformForward>();
            forward.SetSpeed(new Vector3(0, 2, 0));
        });
        // Both asserts expect the load to advance 0.5 seconds: the filled _direction (1,0,0) gives
        // x 0.5, and speed (0,2,0) gives y 1.
        Assert.Equal(new Vector3(0.5f, 0, 0), mover.transform.localPosition);
        Assert.Equal(new Vector3(0, 1, 0), forward.transform.localPosition);

        mover.SetSpeed(new Vector3(0, 0, 4));
        forward.SetSpeed(new Vector3(-4, 0, 0));
        // A 0.25 second frame adds speed times 0.25 to the earlier positions: (0,0,4) adds 1 on z
        // and (-4,0,0) subtracts 1 on x.
        Engine.Frame(0.25f);
        Assert.Equal(new Vector3(0.5f, 0, 1), mover.transform.localPosition);
        Assert.Equal(new Vector3(-1, 1, 0), forward.transform.localPosition);
    }

    [Fact]
    public void InitShowsOneObstacleOfEachActiveGenerator()
    {
        var root = new GameObject("Root").AddComponent<ObstacleGeneratorRoot>();
        GameObject[] Generator(bool active)
        {
            var generator = new GameObject("Generator");
            generator.transform.parent = root.transform;
            generator.SetActive(active);
            var obstacles = new[] { new GameObject("Obstacle"), new GameObject("Obstacle") };
            Inspector.Fill(generator.AddComponent<ObstaclesGenerator>(), "_obstacles", obstacles);
            return obstacles;
        }
        var active = Generator(true);
        var inactive = Generator(false);

        // Init is called directly on a root that was never loaded, so only Init decides which
        // obstacles are active.
        root.Init();
        Assert.Single(active, o => o.activeSelf);
        // The inactive generator's obstacles are left as created, so all of them stay active.
        Assert.All(inactive, o => Assert.True(o.activeSelf));
    }

    [Fact]
    public void BucketFillsBetweenEmptyAndFull()
    {
        Transform fill = null;
        ResourceBucketVisuals bucket = null;
        Scene.Load(() =>
        {
            fill = new GameObject("Fill").transform;
            fill.localPosition = new Vector3(5, 5, 5);
            bucket = Inspector.Fill(new GameObject("Bucket").AddComponent<ResourceBucketVisuals>(), "_fill", fill,
                "_posEmpty", new Vector3(0, 0, 0), "_posFull", new Vector3(0, 2, 0), "_scaleEmpty", new Vector3(1, 0, 1), "_scaleFull", new Vector3(1, 4, 1));
        });
        // The load moves fill to the empty pose, replacing the (5,5,5) set just before.
        Assert.Equal(new Vector3(0, 0, 0), fill.localPosition);
        Assert.Equal(new Vector3(1, 0, 1), fill.localScale);

        // Half fill interpolates between the poses: position y 0 to 2 gives 1, and scale y 0 to 4
        // gives 2.
        bucket.SetFillPercent(0.5f);
        Assert.Equal(new Vector3(0, 1, 0), fill.localPosition);
        Assert.Equal(new Vector3(1, 2, 1), fill.localScale);

        // A percent of 3 is expected to stop at the full pose, not extend past it to y 6.
        bucket.SetFillPercent(3);
        Assert.Equal(new Vector3(0, 2, 0), fill.localPosition);
        Assert.Equal(new Vector3(1, 4, 1), fill.localScale);
    }

    [Fact]
    public void SingletonsAreSetByStart()
    {
        // Clearing the statics first keeps instances from earlier tests from affecting the null
        // checks.
        PlayerCastleVisuals.Instance = null;
        SceneVisuals.Instance = null;
        PlayerCastleVisuals castle = null;
        SceneVisuals visuals = null;
        Engine.LoadScene(() =>
        {
            castle = new GameObject("Castle").AddComponent<PlayerCastleVisuals>();
            visuals = new GameObject("Visuals").AddComponent<SceneVisuals>();
        });
        // Engine.LoadScene alone is expected not to set either Instance; the first frame does.
        Assert.Null(PlayerCastleVisuals.Instance);
        Assert.Null(SceneVisuals.Instance);

        Engine.Frame(0.25f);
        Assert.Same(castle, PlayerCastleVisuals.Instance);
        Assert.Same(visuals, SceneVisuals.Instance);
    }
}
