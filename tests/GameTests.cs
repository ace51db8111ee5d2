// One test for each job of the game, through the scripts wired as the start wires them, then the rules
// that the jobs rest on.
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// xUnit builds a new instance for each test, so the constructor below gives every test a fresh
/// World, driven only through World's public methods and the engine's static state.
/// </summary>
public class GameTests
{
    static readonly string[] hud = { "HudElementOne", "HudElementTwo", "HudElementThree" };
    /// <summary>
    /// Paired by index with skinMarkers, so one InlineData index picks a key and its marker;
    /// classic is index 0 in both.
    /// </summary>
    static readonly string[] skinKeys = { "classic", "testtskin", "smileskin", "rgbskin", "pacmans", "footbool", "basketbool", "sunskin" };
    static readonly string[] skinMarkers = { "ClassicSkinOn", "TestSkinOn", "SmileSkinOn", "RgbSkinOn", "PacmanSkinOn", "FootSkinOn", "BasketSkinOn", "SunSkinOn" };
    readonly World world;

    /// <summary>
    /// Engine state is static and would carry over from the previous test, so each piece a test
    /// reads is reset first. DeleteAll empties the keys in memory, so a saved PlayerPrefs.txt has
    /// no effect, and no test writes one.
    /// </summary>
    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        GameObject.live.Clear();
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Input.acceleration = new Vector3(0, 0, 0);
        SceneManager.lastLoaded = -1;
        world = new World();
    }

    /// <summary>
    /// Find returns the oldest live match, so a clone name picks the earliest clone still live.
    /// </summary>
    bool On(string name) => world.Find(name).activeSelf;
    string Label(string name) => world.Find(name).GetComponent<Text>().text;
    static int Clones(string prefab) => GameObject.live.Count(o => o.name == prefab + "(Clone)");
    /// <summary>
    /// A missing key reads as 0.
    /// </summary>
    static int Saved(string key) => PlayerPrefs.GetInt(key);

    [Fact]
    public void SpawnersMakeACloneOnTheFirstFrameThenEverySpawnRate()
    {
        // AppleSpawner and StartSpawner each make an apple on the first frame, so there are 2.
        world.Frame();
        Assert.Equal(2, Clones("Apple"));
        Assert.Equal(1, Clones("Coin"));
        Assert.Equal(1, Clones("HardItem"));
        var position = world.Find("Apple(Clone)").transform.position;
        Assert.InRange(position.x, -1.95f, 2.08f);
        Assert.Equal(5, position.y);
        Assert.True(On("ActivatedObject"));
        Assert.False(On("DeactivatedObject"));
        // This brings the count to 100 frames, 2.00 s after the first began, with no new apple;
        // the next two frames add one from each apple spawner.
        world.Wait(1.98f);
        Assert.Equal(2, Clones("Apple"));
        world.Wait(0.04f);
        Assert.Equal(4, Clones("Apple"));
    }

    [Fact]
    public void SpeedSpawnerTakes10msOffItsRateUntilItIsNoLongerAbove0_6()
    {
        var spawner = world.Find("HardSpawner").GetComponent<RandomSpeedSpawn>();
        var rate = typeof(RandomSpeedSpawn).GetField("spawnRate", BindingFlags.Instance | BindingFlags.NonPublic);
        // spawnRate is private, so it is set by reflection; 0.605 lies just above 0.6, so one 10
        // ms cut gives 0.595 and no more follow.
        rate.SetValue(spawner, 0.605f);
        world.Wait(1);
        Assert.Equal(2, Clones("HardItem"));
        Assert.Equal(0.595f, (float)rate.GetValue(spawner), 5);
    }

    [Fact]
    public void ClonesFallBySpeedEachPhysicsStep()
    {
        // Ten frames: the coin clone is made on the first at y 5 and falls 0.05 on each of the 9
        // after, ending at 4.55.
        world.Wait(0.2f);
        Assert.Equal(5 - 9 * 0.05f, world.Find("Coin(Clone)").transform.position.y, 4);
    }

    [Fact]
    public void CatchingAnAppleSavesOneMoreAndRemovesIt()
    {
        PlayerPrefs.SetInt("apples", 4);
        // Five frames leave the two apples from the first frame. Touching Floor removes one and
        // keeps the saved 4; each Player touch removes one and saves one more.
        world.Wait(0.1f);
        world.Touch("Apple(Clone)", "Floor");
        Assert.Equal(2, Clones("Apple"));
        Assert.Equal(4, Saved("apples"));
        world.Touch("Apple(Clone)", "Player");
        Assert.Equal(1, Clones("Apple"));
        Assert.Equal(5, Saved("apples"));
        world.Touch("Apple(Clone)", "Player");
        Assert.Equal(6, Saved("apples"));
    }

    [Fact]
    public void CatchingANoRewardItemOnlyRemovesIt()
    {
        world.Frame();
        world.Touch("HardItem(Clone)", "Player");
        Assert.Equal(0, Clones("HardItem"));
        // Not even a zero count is written.
        Assert.Empty(PlayerPrefs.all);
    }

    [Fact]
    public void CatchingACoinSavesOneMoreAndFinishRemovesItWithNone()
    {
        // 205 frames leave three coin clones: after Floor takes one, two remain.
        world.Wait(4.1f);
        world.Touch("Coin(Clone)", "Floor");
        Assert.Equal(2, Clones("Coin"));
        // A coin reaching Floor writes no coinss key at all.
        Assert.False(PlayerPrefs.HasKey("coinss"));
        world.Touch("Coin(Clone)", "Player");
        Assert.Equal(1, Clones("Coin"));
        Assert.Equal(1, Saved("coinss"));
        world.Touch("Coin(Clone)", "Player");
        Assert.Equal(2, Saved("coinss"));
    }

    [Fact]
    public void PlayerTouchingFinishEndsTheGameAndTimeStandsStill()
    {
        world.Frame();
        // The apple touched first shows that only the Finish object ends the game.
        world.Touch("Player", "Apple(Clone)");
        Assert.False(On("Panel"));
        world.Touch("Player", "Floor");
        Assert.True(On("Panel"));
        Assert.Equal(0, Time.timeScale);
        Assert.DoesNotContain(hud, On);
        var time = Time.time;
        // With timeScale 0, Time.Advance adds nothing, so 150 frames leave the clock still and the
        // coin spawner makes no second clone.
        world.Wait(3);
        Assert.Equal(time, Time.time);
        Assert.Equal(1, Clones("Coin"));
    }

    [Fact]
    public void LabelsShowTheSavedApplesAndCoins()
    {
        PlayerPrefs.SetInt("apples", 12);
        PlayerPrefs.SetInt("coinss", 7);
        // After one frame the labels hold the saved counts; the shop's textmy shows the coins too.
        world.Frame();
        Assert.Equal("12", Label("ApplesLabel"));
        Assert.Equal("7", Label("CoinsLabel"));
        Assert.Equal("7", Label("textmy"));
    }

    [Theory]
    [InlineData("buytest", 30, "testt", "TestItem")]
    [InlineData("buysmile", 70, "smile", "SmileItem")]
    [InlineData("footballlll", 120, "football", "FootballItem")]
    [InlineData("buybasket", 120, "basketbuy", "BasketItem")]
    [InlineData("buyrgb", 200, "rgb", "RgbItem")]
    [InlineData("pacman", 240, "pacmann", "PacmanItem")]
    public void BuyingTakesThePriceOnlyWhenThereAreEnoughCoins(string buy, int price, string key, string item)
    {
        PlayerPrefs.SetInt("coinss", price - 1);
        // A frame runs after each change to the saved coins, before the tap.
        world.Frame();
        world.Tap("Shop", buy);
        Assert.Equal(price - 1, Saved("coinss"));
        Assert.False(PlayerPrefs.HasKey(key));
        Assert.False(On(item + "On"));
        PlayerPrefs.SetInt("coinss", price);
        world.Frame();
        world.Tap("Shop", buy);
        Assert.Equal(0, Saved("coinss"));
        Assert.Equal(1, Saved(key));
        Assert.True(On(item + "On"));
        Assert.False(On(item + "Off"));
    }

    [Fact]
    public void SunIsAGiftAndUpdateShowsEveryOwnedItem()
    {
        // No coins are saved, yet the gift still writes sun.
        world.Tap("Shop", "sungift");
        Assert.Equal(1, Saved("sun"));
        Assert.True(On("SunItemOn"));
        PlayerPrefs.SetInt("rgb", 1);
        world.Frame();
        Assert.True(On("RgbItemOn"));
        Assert.False(On("RgbItemOff"));
    }

    [Theory]
    [InlineData("coin1", 10, 1)]
    [InlineData("coin10", 100, 10)]
    public void ApplesSwapForCoinsOnlyWhenThereAreEnough(string swap, int apples, int coinsGot)
    {
        PlayerPrefs.SetInt("apples", apples - 1);
        PlayerPrefs.SetInt("coinss", 3);
        world.Frame();
        world.Tap("Shop", swap);
        Assert.Equal(apples - 1, Saved("apples"));
        Assert.Equal(3, Saved("coinss"));
        PlayerPrefs.SetInt("apples", apples + 2);
        world.Frame();
        world.Tap("Shop", swap);
        Assert.Equal(2, Saved("apples"));
        Assert.Equal(3 + coinsGot, Saved("coinss"));
    }

    [Theory]
    [InlineData("skinclassic", 0)]
    [InlineData("skintest", 1)]
    [InlineData("skinsmile", 2)]
    [InlineData("rgbbbbbskin", 3)]
    [InlineData("pacmanss", 4)]
    [InlineData("footskin", 5)]
    [InlineData("basketboolskin", 6)]
    [InlineData("sunskintop", 7)]
    public void ChoosingASkinKeepsOnlyItsKeyAndMarker(string choose, int skin)
    {
        foreach (var key in skinKeys) PlayerPrefs.SetInt(key, 1);
        world.Frame();
        world.Tap("Skins", choose);
        Assert.Equal(new[] { skinKeys[skin] }, skinKeys.Where(PlayerPrefs.HasKey));
        Assert.Equal(new[] { skinMarkers[skin] }, skinMarkers.Where(On));
        world.Frame();
        Assert.Equal(new[] { skinMarkers[skin] }, skinMarkers.Where(On));
    }

    [Theory]
    [InlineData("SetLowSensitivity", "min", "LowModeObject", 10)]
    [InlineData("seredn", "sered", "MediumModeObject", 20)]
    [InlineData("SetHighSensitivity", "max", "HighModeObject", 30)]
    public void SensitivitySavesItsLevelAndScalesTheTilt(string choose, string key, string level, float factor)
    {
        string[] keys = { "min", "sered", "max" }, levels = { "LowModeObject", "MediumModeObject", "HighModeObject" };
        foreach (var k in keys) PlayerPrefs.SetFloat(k, 1);
        var body = world.Find("Player").GetComponent<Rigidbody2D>();
        body.velocity = new Vector2(0, -3);
        Input.acceleration = new Vector3(0.5f, 0, 0);
        // SendMessage calls the method on whichever of the player's three scripts has it.
        world.Tap("Player", choose);
        Assert.Equal(new[] { key }, keys.Where(PlayerPrefs.HasKey));
        Assert.Equal(new[] { level }, levels.Where(On));
        world.Frame();
        Assert.Equal(0.5f * factor, body.velocity.x);
        Assert.Equal(-3, body.velocity.y);
        Assert.Equal(key != "sered", On("TutorialObject"));
    }

    [Fact]
    public void ButtonsPushThePlayerEachPhysicsStep()
    {
        // With speed 1, five steps of Right give a velocity of 5. After stop it stays 5, as
        // nothing slows the body, and five steps of Left bring it back to 0.
        var body = world.Find("Player").GetComponent<Rigidbody2D>();
        world.Tap("Player", "Right");
        world.Wait(0.1f);
        Assert.Equal(5, body.velocity.x, 4);
        Assert.True(world.Find("Player").transform.position.x > 0);
        world.Tap("Player", "stop");
        world.Wait(0.1f);
        Assert.Equal(5, body.velocity.x, 4);
        world.Tap("Player", "Left");
        world.Wait(0.1f);
        Assert.Equal(0, body.velocity.x, 4);
    }

    [Fact]
    public void PauseFreezesAndMutesAndContinueGivesBothBack()
    {
        world.Tap("Pause", "pausee");
        Assert.True(On("panel"));
        // The HUD objects hidden here are the same ones game over hides.
        Assert.DoesNotContain(hud, On);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
        world.Tap("Pause", "continiue");
        Assert.False(On("panel"));
        Assert.All(hud, name => Assert.True(On(name)));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
        world.Tap("Pause", "pausee");
        // Going to the menu from a pause restores timeScale and volume to 1 too.
        world.Tap("Pause", "menu");
        Assert.Equal(0, SceneManager.lastLoaded);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
    }

    [Theory]
    [InlineData("restart", 1, 1)]
    [InlineData("restarthard", 2, 1)]
    [InlineData("restarteasy", 3, 1)]
    [InlineData("classicnormal", 1, 0)]
    [InlineData("classichard", 2, 0)]
    [InlineData("classiceasy", 3, 0)]
    public void MenuButtonsLoadTheirScene(string button, int scene, float timeScale)
    {
        // Starting from 0 shows which buttons set timeScale back to 1: the restart rows do, the
        // classic rows leave it at 0.
        Time.timeScale = 0;
        world.Tap("Menu", button);
        Assert.Equal(scene, SceneManager.lastLoaded);
        Assert.Equal(timeScale, Time.timeScale);
    }

    [Fact]
    public void MenuDeletesSavedDataSetsTheFrameRateAndQuits()
    {
        var quit = false;
        // quitting is a static event, so the handler is removed again before the test ends.
        System.Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        PlayerPrefs.SetInt("coinss", 9);
        world.Tap("Menu", "del");
        Assert.Empty(PlayerPrefs.all);
        world.Frame();
        // The test expects 144 after one frame.
        Assert.Equal(144, Application.targetFrameRate);
        world.Tap("Menu", "Exit");
        Application.quitting -= onQuit;
        Assert.True(quit);
    }
}
