/*
 * Loads a scene holding a MoreAppsButton again and again and checks when the button shows and what
 * pressing it does. Load rebuilds the scene each time with the same sprites and URLs, so the
 * sprite on the image tells which URL a press should open.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MoreAppsTests
{
    readonly Sprite[] _sprites = { new Sprite { name = "A" }, new Sprite { name = "B" } };
    readonly string[] _urls = { "https://apps.example/a", "https://apps.example/b" };
    MoreAppsButton _button;
    Image _image;
    GameObject _buttonObject;

    void Load() => Scene.Load(() =>
    {
        var go = new GameObject("MoreApps");
        _image = go.AddComponent<Image>();
        _buttonObject = new GameObject("Button");
        _button = Inspector.Fill(go.AddComponent<MoreAppsButton>(), "_image", _image, "_buttonGO", _buttonObject, "_sprites", _sprites, "_urls", _urls);
    });

    [Fact]
    public void ShownPastThirdLoadAndLevelFourWithItsChance()
    {
        // A fixed seed makes the twenty rounds repeat; the check needs the button shown in some
        // rounds and hidden in others.
        UnityEngine.Random.InitState(1);
        GameModel.Level = 5;
        int shown = 0;
        for (int round = 0; round < 20; round++)
        {
            // Resetting the static counter starts each round from a first load: the first three
            // stay hidden, and only the fourth may show the button.
            MoreAppsButton._levelLoadCounter = 0;
            for (int load = 1; load <= 3; load++)
            {
                Load();
                Assert.False(_button.gameObject.activeSelf);
            }
            Load();
            if (_button.gameObject.activeSelf)
            {
                shown++;
                // The sprite's position in _sprites picks the URL: sprite B means the second URL.
                int index = Array.IndexOf(_sprites, _image.sprite);
                string output = Scene.Output(_button.OnPressMoreApps);
                Assert.Contains("Application: open " + _urls[index], output);
                Assert.Contains("GameAnalytics: design event OPEN MOREAPPS " + _urls[index], output);
            }
        }
        Assert.InRange(shown, 1, 19);

        GameModel.Level = 4;
        for (int load = 0; load < 10; load++)
        {
            Load();
            Assert.False(_button.gameObject.activeSelf);
        }
    }

    [Fact]
    public void SetButtonActiveShowsAndHidesTheButtonObject()
    {
        Load();
        _button.SetButtonActive(false);
        Assert.False(_buttonObject.activeSelf);
        _button.SetButtonActive(true);
        Assert.True(_buttonObject.activeSelf);
    }
}
