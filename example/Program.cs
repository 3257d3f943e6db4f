// The start: does the engine's part for the scripts in src/ (builds the scene, fills the Inspector's
// fields, runs the frames, presses the buttons) through the engine stand-in in stubs/.
using System;
using System.Linq;
using ChartboostSDK;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

UnityEngine.Random.InitState(6);
// Set before any load; MoreAppsTests expects the more-apps button never to show at level 4, so
// level 5 leaves it a chance.
GameModel.Level = 5;

// BuildScene refills these on every load, so after the load loop they point at the components of
// the fifth scene.
MoreAppsButton moreApps = null;
GameObject moreAppsButton = null;
Text notificationText = null;
TextMeshProUGUI windowText = null;
GameObject windowObject = null;
MoveTransform mover = null;
MoveTransformForward forwardMover = null;
ObstacleGeneratorRoot obstacleRoot = null;
GameObject[] obstacles = null;
ResourceBucketVisuals bucket = null;
Transform bucketFill = null;

// Engine.LoadScene calls this after emptying its object list; the behaviours' Start waits for the
// next Engine.Frame.
void BuildScene()
{
    new GameObject("Ads").AddComponent<InterstitialIntegration>();

    var moreAppsObject = new GameObject("MoreApps");
    moreAppsButton = new GameObject("MoreAppsButton");
    moreAppsButton.transform.parent = moreAppsObject.transform;
    // Inspector.Fill sets serialized fields by name through reflection and returns the component;
    // a name with no matching field fails with NullReferenceException.
    moreApps = Inspector.Fill(moreAppsObject.AddComponent<MoreAppsButton>(),
        "_image", moreAppsObject.AddComponent<Image>(), "_buttonGO", moreAppsButton,
        "_sprites", new[] { new Sprite { name = "IconA" }, new Sprite { name = "IconB" } },
        "_urls", new[] { "https://apps.example/a", "https://apps.example/b" });

    var notificationWindow = new GameObject("NotificationWindow");
    notificationText = notificationWindow.AddComponent<Text>();
    Inspector.Fill(new GameObject("NotificationUI").AddComponent<NotificationUI>(), "_window", notificationWindow, "_text", notificationText);

    windowObject = new GameObject("MessageWindow");
    windowText = windowObject.AddComponent<TextMeshProUGUI>();
    Inspector.Fill(new GameObject("NotificationWindow").AddComponent<NotificationWindow>(), "_window", windowObject, "_notificationText", windowText);

    mover = Inspector.Fill(new GameObject("Mover").AddComponent<MoveTransform>(), "_direction", new Vector3(1, 0, 0), "_space", Space.World);
    forwardMover = Inspector.Fill(new GameObject("ForwardMover").AddComponent<MoveTransformForward>(), "_direction", new Vector3(0, 0, 2));

    obstacleRoot = new GameObject("Obstacles").AddComponent<ObstacleGeneratorRoot>();
    obstacles = new GameObject[4];
    // Only Generator0 is active, so obstacles 0 and 1 belong to an active generator and obstacles
    // 2 and 3 sit under the inactive Generator1.
    for (int g = 0; g < 2; g++)
    {
        var generator = new GameObject("Generator" + g);
        generator.transform.parent = obstacleRoot.transform;
        generator.SetActive(g == 0);
        for (int o = 0; o < 2; o++)
        {
            obstacles[g * 2 + o] = new GameObject("Obstacle" + g + o);
            obstacles[g * 2 + o].transform.parent = generator.transform;
        }
        // Skip(g * 2).Take(2) hands each generator the two obstacles just parented to it: for g =
        // 1, that is indices 2 and 3.
        Inspector.Fill(generator.AddComponent<ObstaclesGenerator>(), "_obstacles", obstacles.Skip(g * 2).Take(2).ToArray());
    }

    bucketFill = new GameObject("BucketFill").transform;
    bucket = Inspector.Fill(new GameObject("Bucket").AddComponent<ResourceBucketVisuals>(), "_fill", bucketFill,
        "_posEmpty", new Vector3(0, -1, 0), "_posFull", new Vector3(0, 1, 0), "_scaleEmpty", new Vector3(1, 0, 1), "_scaleFull", new Vector3(1, 2, 1));

    Inspector.Fill(new GameObject("Castle").AddComponent<PlayerCastleVisuals>(),
        "DefensePosPlayer", new GameObject("DefensePos").transform, "GatePosPlayer", new GameObject("GatePos").transform, "CameraMinX", new GameObject("CameraMinX").transform);
    new GameObject("SceneVisuals").AddComponent<SceneVisuals>();
    Inspector.Fill(new GameObject("MapZone").AddComponent<MapZoneButtons>(), "_locationButtons",
        new[] { new GameObject("Location1").AddComponent<LocationButton>(), new GameObject("Location2").AddComponent<LocationButton>() });
}

// Each frame is a quarter second of real time, scaled by Time.timeScale, so four frames at scale 1
// make one second.
void RunFrames(int count)
{
    for (int q = 0; q < count; q++)
    {
        Engine.Frame(0.25f);
    }
}

// MoreAppsTests expects the button hidden on the first three loads and shown only by chance after
// them; each line prints the static load counter and whether each network holds an ad.
for (int load = 1; load <= 5; load++)
{
    Engine.LoadScene(BuildScene);
    // The first frame runs Start once for each new active behaviour, then every started one runs
    // Update; the next two frames run only Update.
    RunFrames(3);
    Console.WriteLine($"Load {load}: level loads {MoreAppsButton._levelLoadCounter}, more apps shown {moreApps.gameObject.activeSelf}, " +
        $"Chartboost cached {Chartboost.hasInterstitial(CBLocation.Default)}, AppLovin preloaded {AppLovin.HasPreloadedInterstitial(null)}");
}

// NotificationTests expects this to put the main text in the Text, open the popup and set
// Time.timeScale to 0 until OK.
NotificationIntegration.ShowNotification("Daily reward", "You got 100 gold!", "OK");
Console.WriteLine($"Notification: text '{notificationText.text}', open {NotificationUI.Instance.IsUIActive}, time scale {Time.timeScale}");
NotificationUI.Instance.OnButtonOk();
Console.WriteLine($"Notification OK: open {NotificationUI.Instance.IsUIActive}, time scale {Time.timeScale}, last notification time {NotificationUI.LastNotificationTime}");

NotificationWindow.Instance.ShowNotification("New units unlocked");
Console.WriteLine($"Message window: text '{windowText.text}', open {windowObject.activeSelf}");
NotificationWindow.Instance.OnButtonOk();
Console.WriteLine($"Message window OK: open {windowObject.activeSelf}");

// AdsTests expects only each fifth call to try an ad, AppLovin when it has one preloaded and
// Chartboost otherwise.
for (int call = 1; call <= 10; call++)
{
    InterstitialIntegration.ShowInterstial();
    Console.WriteLine($"Interstitial call {call}: showing {InterstitialIntegration.ShowingInterstitial}");
}

// Whether the button shows after five loads is left to chance, so the presses run only when it
// did.
if (moreApps.gameObject.activeSelf)
{
    moreApps.OnPressMoreApps();
    moreApps.SetButtonActive(false);
    Console.WriteLine($"More apps button object active: {moreAppsButton.activeSelf}");
    moreApps.SetButtonActive(true);
    Console.WriteLine($"More apps button object active: {moreAppsButton.activeSelf}");
}

obstacleRoot.Init();
// activeInHierarchy folds in the parents, so Obstacle10 and Obstacle11 print False under
// Generator1; ObstaclesGenerator.Init leaves exactly one of its own obstacles active.
Console.WriteLine("Obstacles shown: " + string.Join(", ", obstacles.Select(o => o.name + " " + o.activeInHierarchy)));

bucket.SetFillPercent(0.5f);
Console.WriteLine($"Bucket half full: fill position {bucketFill.localPosition}, scale {bucketFill.localScale}");

Console.WriteLine($"Movers before: {mover.transform.localPosition}, {forwardMover.transform.localPosition}");
// The four frames below make one second of game time only if the notification's OK has put
// Time.timeScale back to 1.
mover.SetSpeed(new Vector3(0, 3, 0));
forwardMover.SetSpeed(new Vector3(-1, 0, 0));
RunFrames(4);
Console.WriteLine($"Movers after 1 s at new speeds: {mover.transform.localPosition}, {forwardMover.transform.localPosition}");

Console.WriteLine($"PlayerCastleVisuals.Instance set: {PlayerCastleVisuals.Instance != null}, SceneVisuals.Instance set: {SceneVisuals.Instance != null}");
