/*
 * Checks the key-and-door level by loading its scenes and driving them with text commands, after
 * the shared base has cleared prefs and static flags. Use aims at an object with "go" and presses
 * it with "click handbtn", and IsOpen reads the door Animator's "dooropen" bool. The held key is
 * read from raycasthit.instance.PicItemsNoCheck, and progress from PlayerPrefs keys named after
 * doors. Several tests save prefs before Load so the scene starts from that progress, and "wait"
 * commands move time on for timed events.
 */
using System.Linq;
using UnityEngine;
using UnityStandardAssets.Water;
using Xunit;

public class LevelTests : GameTest
{
    /// <summary>
    /// Tests read PicItemsNoCheck as the held key's number: 6 after taking Key6, back to 0 once the
    /// key opens its door.
    /// </summary>
    static raycasthit Ray => raycasthit.instance;

    static bool IsOpen(string door) => Obj(door).GetComponent<Animator>().GetBool("dooropen");

    /// <summary>
    /// A later bare "click handbtn" still acts on the last target, which the door0 test relies on
    /// to close the door again.
    /// </summary>
    static void Use(string name)
    {
        Do("go " + name);
        Do("click handbtn");
    }

    [Fact]
    public void KeysArePlacedAndSavedDoorsKeysTakenAway()
    {
        Load("GamePlay");
        var manager = Obj("Keymanager").GetComponent<Keymanager1>();
        // Each spawned key clone maps to the index of the mainhall point within 0.01 units of it,
        // or -1 when no point is that close.
        var points = new[] { "Key", "Key2", "Key3" }
            .Select(k => System.Array.FindIndex(manager.mainhall, p => Vector3.Distance(p.transform.position, Obj(k + "(Clone)").transform.position) < 0.01f))
            .ToList();
        // The three keys must sit on three different points, none of them point 0, all found; for
        // example indices 2, 5 and 3 pass.
        Assert.Equal(3, points.Distinct().Count());
        Assert.DoesNotContain(0, points);
        Assert.DoesNotContain(-1, points);
        // One key is active in each living-room array, and their indices must differ.
        Assert.Single(manager.livingrookKeys, k => k.activeInHierarchy);
        Assert.Single(manager.StearlivingrookKeys, k => k.activeInHierarchy);
        Assert.NotEqual(System.Array.FindIndex(manager.livingrookKeys, k => k.activeInHierarchy),
            System.Array.FindIndex(manager.StearlivingrookKeys, k => k.activeInHierarchy));

        // Saved doors take their keys away on load, so with door1 and door5 saved, Key(Clone) and
        // Key4 are hidden while Key2(Clone) stays.
        PlayerPrefs.SetInt("door1", 1);
        PlayerPrefs.SetInt("door5", 1);
        Load("GamePlay");
        Assert.False(Shown("Key(Clone)"));
        Assert.True(Shown("Key2(Clone)"));
        Assert.False(Shown("Key4"));
    }

    [Fact]
    public void PickingUpAKeyPutsItInHand()
    {
        Load("GamePlay");
        // Aiming alone only brings up the Hand button; the key is taken on the click.
        Do("go Key6");
        Assert.True(Shown("Hand"));
        Do("click handbtn");
        Assert.False(Shown("Key6"));
        Assert.True(Shown("HeldKey6"));
        Assert.True(Shown("HandDrop"));
        Assert.Equal(6, Ray.PicItemsNoCheck);
    }

    [Fact]
    public void NoSecondKeyWhileOneIsHeld()
    {
        Load("GamePlay");
        Use("Key6");
        // The second press is refused: Key7 stays in place and the held number is still 6.
        Use("Key7");
        Assert.True(Shown("Key7"));
        Assert.Equal(6, Ray.PicItemsNoCheck);
    }

    [Fact]
    public void OnePressPicksUpAKeyAndOpensNothingElse()
    {
        Load("GamePlay");
        Use("Key6");
        // Only aiming, no click, so door7 stays shut: the earlier press was used up by the pickup.
        Do("go door7");
        Assert.False(IsOpen("door7"));
    }

    [Fact]
    public void MatchingKeyOpensTheLockedDoor()
    {
        Load("GamePlay");
        Use("Key6");
        // In these tests key n opens door n+1, so Key6 fits door7, as Key2 fits door3 and Key10
        // fits door11.
        Use("door7");
        Assert.True(IsOpen("door7"));
        Assert.True(Obj("door7").GetComponent<AudioSource>().enabled);
        Assert.Equal(0, Ray.PicItemsNoCheck);
        Assert.False(Shown("HeldKey6"));
        Assert.False(Shown("HandDrop"));
        Assert.Equal(1, PlayerPrefs.GetInt("door7"));
    }

    [Fact]
    public void DoorsThreeFourAndFiveBringTheirEvents()
    {
        Load("GamePlay");
        Use("Key2(Clone)");
        Use("door3");
        // The door3 event shows between 1.9 and 2.1 seconds after the door opens.
        Do("wait 1.9");
        Assert.False(Shown("floatingObj"));
        Do("wait 0.2");
        Assert.True(Shown("floatingObj"));

        Use("Key3(Clone)");
        Use("door4");
        // churail is shown within 3 seconds and gone 2 seconds later.
        Do("wait 3");
        Assert.True(Shown("churail"));
        Do("wait 2");
        Assert.False(Shown("churail"));

        Use("Key4");
        Use("door5");
        Assert.True(Shown("thundersound"));
    }

    [Fact]
    public void WrongKeyShowsTheDoorsHintAndOpensNothing()
    {
        Load("GamePlay");
        Use("Key6");
        // The wrong key leaves door5 shut, shows its hint and stays in hand as 6.
        Use("door5");
        Assert.True(Shown("keyhint4"));
        Assert.True(Shown("textss"));
        Assert.False(IsOpen("door5"));
        Assert.Equal(6, Ray.PicItemsNoCheck);
    }

    [Fact]
    public void DoorZeroTogglesAndIsSavedWhenOpened()
    {
        Load("GamePlay");
        // door0 needs no key, opens and closes on each press, and only opening is checked as
        // saved.
        Use("door0");
        Assert.True(IsOpen("door0"));
        Assert.Equal(1, PlayerPrefs.GetInt("door0"));
        Do("click handbtn");
        Assert.False(IsOpen("door0"));
    }

    [Fact]
    public void DoorTwoLetsTheEnemyCatchThePlayer()
    {
        Load("GamePlay");
        // door2 needs no key; 3.5 seconds later the Player-tagged object is gone and the
        // unparented camera faces hitpointtwo, a dot product above 0.99 meaning within about 8
        // degrees.
        Use("door2");
        Assert.True(IsOpen("door2"));
        Assert.True(Ray.doortwocheck);
        Do("wait 3.5");
        var camera = GameObject.FindWithTag("MainCamera");
        Assert.Null(GameObject.FindWithTag("Player"));
        Assert.Null(camera.transform.parent);
        var toHitpoint = (Obj("hitpointtwo").transform.position - camera.transform.position).normalized;
        Assert.True(Vector3.Dot(camera.transform.forward, toHitpoint) > 0.99f);
        Assert.True(Obj("jason").GetComponent<Animator>().GetBool("attack"));
        Assert.False(Shown("LevelFailed"));
        Do("wait 2");
        Assert.True(Shown("LevelFailed"));
    }

    [Fact]
    public void LevelFailedComesOnceThoughTheEnemyStaysClose()
    {
        Load("GamePlay");
        Use("door2");
        // LevelFailed is shown by 6 seconds; after hiding it by hand, one more second must not
        // bring it back.
        Do("wait 6");
        Obj("LevelFailed").SetActive(false);
        Do("wait 1");
        Assert.False(Shown("LevelFailed"));
    }

    [Fact]
    public void TheFourthFinalDoorCompletesTheLevel()
    {
        Load("GamePlay");
        // Each final door vanishes when opened and is saved; only the fourth, door11, raises
        // LevelComplete.
        foreach (var (key, door) in new[] { ("Key12", "door13"), ("Key9", "door10"), ("Key11", "door12") })
        {
            Use(key);
            Use(door);
            Assert.False(Shown(door));
            Assert.Equal(1, PlayerPrefs.GetInt(door));
        }
        Assert.False(Shown("LevelComplete"));
        Use("Key10");
        Use("door11");
        Assert.True(Shown("LevelComplete"));
    }

    [Fact]
    public void SavedDoorsStandOpenOrAreGone()
    {
        // A saved ordinary door loads standing open, while a saved final door such as door10 loads
        // removed.
        PlayerPrefs.SetInt("door1", 1);
        PlayerPrefs.SetInt("door10", 1);
        Load("GamePlay");
        Assert.True(IsOpen("door1"));
        Assert.False(Shown("door10"));
    }

    [Fact]
    public void DoorSavedAsOpenedIgnoresThePress()
    {
        // With door7 saved, Key6 is gone and pressing door7 with Key7 neither uses the key nor
        // shows a hint.
        PlayerPrefs.SetInt("door7", 1);
        Load("GamePlay");
        Assert.False(Shown("Key6"));
        Use("Key7");
        Use("door7");
        Assert.Equal(7, Ray.PicItemsNoCheck);
        Assert.False(Shown("keyhint6"));
    }

    [Fact]
    public void LookingAwayHidesHintsAndDropsThePress()
    {
        Load("GamePlay");
        // Pressing door1 with an empty hand shows keyhint1; looking at the wall clears hints, the
        // Hand button and handcheck.
        Use("door1");
        Assert.True(Shown("keyhint1"));
        Do("look wall");
        Assert.False(Shown("keyhint1") || Shown("textss") || Shown("Hand") || raycasthit.handcheck);

        Do("go Key6");
        Assert.True(Shown("Hand"));
        Do("go wall");
        Assert.False(Shown("Hand"));
    }

    [Fact]
    public void HintTriggerShowsHintThreeOnce()
    {
        Load("GamePlay");
        // PlayerPrefs survive the reload within a test, so the trigger's second visit finds hint3
        // already used.
        Do("go textcheck");
        Assert.True(Shown("hint3"));
        Load("GamePlay");
        Do("go textcheck");
        Assert.False(Shown("hint3"));
    }

    [Fact]
    public void RetryReloadsTheCurrentScene()
    {
        Load("GamePlay 1");
        var player = GameObject.FindWithTag("Player");
        UIManager.instance.LevelFailed();
        Do("click retry");
        Assert.Equal("GamePlay 1", Host.SceneName);
        // A destroyed Unity object compares equal to null with ==, which is why this is not
        // Assert.Null.
        Assert.True(player == null);
        Assert.NotNull(GameObject.FindWithTag("Player"));
    }

    [Fact]
    public void WaterSwitchesDisplacementKeywordsAndLightsTheMaterial()
    {
        Load("GamePlay");
        var water = Obj("water");
        Assert.True(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_ON"));
        Assert.False(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_OFF"));
        var dir = water.GetComponent<WaterBase>().sharedMaterial.GetVector("_WorldLightDir");
        Assert.True(Vector3.Distance(Obj("light").transform.forward, dir) < 1e-5f);

        water.GetComponent<GerstnerDisplace>().enabled = false;
        Assert.True(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_OFF"));
        Assert.False(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_ON"));

        // Shader keywords are global, so the last component to switch them wins: the pool's
        // disabled Displace activates after Gerstner is re-enabled and leaves OFF set.
        var pool = new GameObject("pool");
        pool.SetActive(false);
        pool.AddComponent<WaterBase>();
        pool.AddComponent<Displace>().enabled = false;
        water.GetComponent<GerstnerDisplace>().enabled = true;
        pool.SetActive(true);
        Assert.True(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_OFF"));
    }
}
