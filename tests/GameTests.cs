/*
 * Tests drive the example program through Run and Step, then check the active scene, the saved
 * PlayerPrefs ints, Time.timeScale, AudioListener.pause and which root objects are active.
 * Key=value steps are saved before the main menu loads, so the scripts' Start calls already see
 * them. Each Run loads a new mainmenu scene, which replaces whatever an earlier step left.
 * AssertLoads checks for a new Scene object rather than only a name, so reloading the same level
 * is still caught.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static: these tests run one at a time, in one class, each from a clean state.
public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this resets the shared static state before
    /// every one.
    /// </summary>
    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
    }

    /// <summary>
    /// Read on each use, because every LoadScene swaps in a new Scene object.
    /// </summary>
    static Scene Active => SceneManager.GetActiveScene();

    static GameObject Find(string nameOrTag) => Example.Find(nameOrTag);

    /// <summary>
    /// Comparing names alone cannot show a reload: restarting level "2" ends in a scene named "2"
    /// again, so NotSame checks that a new Scene was made.
    /// </summary>
    static void AssertLoads(string step, string scene)
    {
        var before = Active;
        Example.Step(step);
        Assert.Equal(scene, Active.name);
        Assert.NotSame(before, Active);
    }

    [Fact]
    public void LevelPageOneToNineSavesTheLevelAndOpensTheGarage()
    {
        // "levels.level8" calls the public method level8 on the object named levels; the test
        // expects it to save level 8.
        Example.Run("levels.level8", "levels.next");
        Assert.Equal("garage", Active.name);
        Assert.Equal(8, PlayerPrefs.GetInt("level"));
    }

    [Fact]
    public void LevelPageTenToFifteenUnlocksFromProgressAndGoesBack()
    {
        // With clear=3, the page's Start must turn off the first two images and make the first
        // three buttons interactable, although MainMenu makes only btn0 interactable.
        Example.Run("clear=3");
        var page = Find("levels2").GetComponent<levenew>();
        Assert.Equal(new[] { false, false, true }, page.img.Take(3).Select(i => i.enabled));
        Assert.Equal(new[] { true, true, true, false }, page.btn.Take(4).Select(b => b.interactable));
        Example.Step("levels2.level12");
        Assert.Equal(12, PlayerPrefs.GetInt("level"));
        AssertLoads("levels2.back", "mainmenu");
    }

    [Fact]
    public void GarageSavesTheCarAndOpensTheSavedLevel()
    {
        // The garage loads the scene named after the saved level, here "7".
        Example.Run("level=7", "levels.next", "garage.car3");
        Assert.Equal("7", Active.name);
        Assert.Equal(3, PlayerPrefs.GetInt("car"));
    }

    [Fact]
    public void LevelStartSpawnsTheChosenCarAndUndoesAPause()
    {
        Time.timeScale = 0;
        Example.Run("levels.next", "garage.car6");
        // The prefabs were made before any scene loaded, so the only Player-tagged root is the
        // Instantiate copy, which is named car6(Clone).
        var car = Assert.Single(Active.GetRootGameObjects(), o => o.tag == "Player");
        Assert.Equal("car6(Clone)", car.name);
        Assert.Equal(Find("spawn").transform.position, car.transform.position);
        Assert.Equal(1, Time.timeScale);
    }

    [Theory]
    [InlineData(0, true)]
    [InlineData(1, false)]
    public void SavedSoundSettingHoldsInTheMenuAndInALevel(int sound, bool paused)
    {
        Example.Run("sound=" + sound);
        Assert.Equal(paused, AudioListener.pause);
        Example.Step("levels.next");
        Example.Step("garage.car1");
        Assert.Equal(paused, AudioListener.pause);
    }

    [Fact]
    public void FailTriggerShowsTheFailedPanel()
    {
        // No object is named Player, so Find falls back to the tag and gets the spawned car's
        // Collider.
        Example.Run("levels.next", "garage.car1", "Player@fail");
        Assert.True(Find("FailedCanvas").activeSelf);
        Assert.False(Find("MainCanvas").GetComponent<Canvas>().enabled);
        Assert.Equal(1, PlayerPrefs.GetInt("level_ads"));
    }

    [Fact]
    public void PauseMenuPausesResumesRestartsAndLeaves()
    {
        Example.Run("levels.level2", "levels.next", "garage.car1", "fail.pause");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Find("PauseCanvas").activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("unity_ads"));
        Example.Step("fail.Resume");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Find("PauseCanvas").activeSelf);
        Assert.True(Find("MainCanvas").GetComponent<Canvas>().enabled);
        AssertLoads("fail.Restart", "2");
        AssertLoads("fail.GoToMainMenu", "mainmenu");
    }

    [Fact]
    public void FinishTriggerClearsTheLevelThenRestartsOrOpensTheNext()
    {
        Example.Run("levels.level4", "levels.next", "garage.car1", "Player@finish");
        Assert.Equal(5, PlayerPrefs.GetInt("clear"));
        // Destroy removes objects from the scene list, so Find returns null for them.
        Assert.Null(Find("MainCamera"));
        Assert.Null(Find("Player"));
        Assert.True(Find("ClearCanvas").activeSelf);
        AssertLoads("finish.Restart", "4");
        AssertLoads("finish.nextlevel", "5");
        // Replaying an earlier level keeps the progress already saved.
        PlayerPrefs.SetInt("clear", 9);
        Example.Step("Player@finish");
        Assert.Equal(9, PlayerPrefs.GetInt("clear"));
    }

    [Fact]
    public void FailedPanelRestartsOrLeaves()
    {
        Example.Run("levels.level3", "levels.next", "garage.car1", "Player@fail");
        AssertLoads("FailedCanvas.Restart", "3");
        Example.Step("Player@fail");
        AssertLoads("FailedCanvas.GoToMainMenu", "mainmenu");
        // Finding levels2 shows that the main menu was built again.
        Assert.NotNull(Find("levels2"));
    }

    [Fact]
    public void BranchesTheScenesRestOn()
    {
        // A level outside 1 to 15 leaves the garage on its Inspector levelname.
        Example.Run("level=16", "levels.next", "garage.car1");
        Assert.Equal("1", Active.name);
        // A car outside 1 to 12 spawns none.
        PlayerPrefs.SetInt("car", 13);
        // manager has fields only for cars 1 to 12, so car 13 gives nothing to spawn after the
        // reload.
        Example.Step("fail.Restart");
        Assert.Null(Find("Player"));
        // A collider not tagged Player sets off neither trigger.
        Example.Step("finish@fail");
        Example.Step("fail@finish");
        Assert.False(Find("FailedCanvas").activeSelf);
        Assert.False(Find("ClearCanvas").activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("clear"));
        // A sound value other than 0 and 1 leaves audio as the menu and the level start set it.
        Example.Run("sound=2");
        Assert.False(AudioListener.pause);
        Example.Step("levels.next");
        Example.Step("garage.car1");
        Assert.False(AudioListener.pause);
    }
}
