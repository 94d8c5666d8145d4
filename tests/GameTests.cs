// What the splash, the loader and the menus do, run as the example starts them and driven with clicks.
// The game scene is loaded once: GUIClass keeps its active screen in a static.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Orders tests by declaration: the menu tests share the game the loader test loads, and each ends
/// back on the main menu for the next.
/// </summary>
[TestCaseOrderer("InWrittenOrder", "Tests")]
public class GameTests
{
    /// <summary>
    /// Runs once before the first test; a fresh temporary prefs file lets the loader test see a
    /// first run.
    /// </summary>
    static GameTests()
    {
        PlayerPrefs.path = Path.GetTempFileName();
        Scenes.Register();
    }

    // Loads the game scene when no test before has.
    private static void Game()
    {
        // A GameLogic means the game is already up, so the test starts on whatever screen the last
        // one left.
        if (!Object.FindObjectOfType(typeof (GameLogic)))
        {
            Application.LoadLevel("game_iPad");
            Engine.Run(1);
        }
    }

    /// <summary>
    /// Reads a menu item's shown text, e.g. the clock "TIME: 1:05" after 65 seconds.
    /// </summary>
    private static string Label(MENU_ITEM menuItem)
    {
        return GUIClass.GetGUIElementByMenuItem(menuItem, true).guiText.text;
    }

    [Fact]
    public void SplashFadesInAndOutClickSkipsThenLoadsTheLoader()
    {
        Application.LoadLevel("splash");
        GUITexture splash = ((AndroidLoader) Object.FindObjectOfType(typeof (AndroidLoader))).guiTexture;
        Engine.Run(0.5f);
        Assert.Equal("00.png", splash.texture.name);
        // Half a second in, the alpha is between 0.1 and 0.3; by 2.5 seconds the fade-in stops at
        // exactly 0.5.
        Assert.InRange(splash.color.a, 0.1f, 0.3f);
        Engine.Run(2);
        Assert.Equal(0.5f, splash.color.a);
        // The click starts the fade-out early: 0.1 seconds later the first image is still up but
        // below 0.5.
        Host.Click(500, 400);
        Assert.Equal("00.png", splash.texture.name);
        Assert.InRange(splash.color.a, 0.3f, 0.49f);
        Engine.Run(1);
        Assert.Equal("01.png", splash.texture.name);
        Engine.Run(4.1f);
        Assert.Null(Object.FindObjectOfType(typeof (AndroidLoader)));
        Assert.NotNull(Object.FindObjectOfType(typeof (load)));
    }

    [Fact]
    public void SplashLogsAndSkipsAMissingPng()
    {
        // Assets holding only 01.png, so 00.png is missing when the splash looks for it.
        string assets = Directory.CreateTempSubdirectory().FullName;
        Directory.CreateDirectory(Path.Combine(assets, "StreamingAssets"));
        File.Copy(Path.Combine(Application.dataPath, "StreamingAssets", "01.png"), Path.Combine(assets, "StreamingAssets", "01.png"));
        string dataPath = Application.dataPath;
        Application.dataPath = assets;
        string output = Host.Output(() =>
        {
            Application.LoadLevel("splash");
            Engine.Run(0.2f);
        });
        Application.dataPath = dataPath;
        Assert.Contains("00.png", output);
        // Only 0.2 seconds in, the splash already shows the second image.
        Assert.Equal("01.png", ((AndroidLoader) Object.FindObjectOfType(typeof (AndroidLoader))).guiTexture.texture.name);
    }

    [Fact]
    public void LoaderWaitsFiveSecondsOnTheFirstRunThenLoadsTheGame()
    {
        Application.LoadLevel("load");
        // At 4.9 seconds nothing has loaded and the flag is unset; at 5.1 the game is up and the
        // flag is "yes".
        Engine.Run(4.9f);
        Assert.Null(Object.FindObjectOfType(typeof (GameLogic)));
        Assert.Equal("no", PlayerPrefs.GetString("of_approval_screen", "no"));
        Engine.Run(0.2f);
        Assert.NotNull(Object.FindObjectOfType(typeof (GameLogic)));
        Assert.Equal("yes", PlayerPrefs.GetString("of_approval_screen", "no"));
        Engine.Frame();
    }

    [Fact]
    public void MainMenuShowsAtStartEveryOtherScreenHidden()
    {
        Game();
        Assert.Equal(new[] {"guic_MAIN_MENU"}, Host.Screens());
        Assert.Contains("guib_START_GAME miStartTexturePad (480, 213.8, 64, 64)", Engine.Show());
        Assert.DoesNotContain("guib_PAUSE", Engine.Show());
        Assert.Equal("", Host.Output(() => Host.Click(300, 400)));
        Assert.Equal(new[] {"guic_MAIN_MENU"}, Host.Screens());
    }

    [Fact]
    public void AGameStartsThroughTheDifficultyAndRoundScreensAndItsTimeCounts()
    {
        Game();
        // 512, 245 is inside the start button's rect listed above, 480 to 544 across and 213.8 to
        // 277.8 up; 512, 192 then picks hard.
        Host.Click(512, 245);
        Assert.Equal(new[] {"guic_DIFFICULTY_MENU"}, Host.Screens());
        Host.Click(512, 192);
        Assert.Equal(new[] {"guic_START_ROUND"}, Host.Screens());
        Assert.Contains("GUIText guil_ROUNDS \"01\"", Engine.Show());
        Assert.Equal((int) DIFF.HARD, PlayerPrefs.GetInt("option_diff", 0));
        // The round screen closes 1.9 to 2.1 seconds after the click, and only then does the pause
        // button show.
        Engine.Run(1.8f);
        Assert.DoesNotContain("guib_PAUSE", Engine.Show());
        Engine.Run(0.2f);
        Assert.Empty(Host.Screens());
        Assert.Contains("guib_PAUSE", Engine.Show());
        // The clock starts when the round screen closes: 65 more seconds read 1:05.
        Engine.Run(65);
        Assert.Equal("TIME: 1:05", Label(MENU_ITEM.TIME));
        Host.Click(61, 706);
        Host.Click(512, 268);
    }

    [Fact]
    public void PauseStopsTheTimeResumeGoesOnTheMenuButtonLeadsBack()
    {
        Game();
        Host.Click(512, 245);
        Host.Click(512, 345);
        // 4.6 seconds after the click, less the 2-second round screen, is about 2.6 seconds, shown
        // as 0:02.
        Engine.Run(4.5f);
        Assert.Equal("TIME: 0:02", Label(MENU_ITEM.TIME));
        Host.Click(61, 706);
        Assert.Equal(new[] {"guic_PAUSE_MENU"}, Host.Screens());
        // A time scale of 0 while paused keeps the clock at 0:02 through three seconds of frames.
        Assert.Equal(0, Time.timeScale);
        Engine.Run(3);
        Assert.Equal("TIME: 0:02", Label(MENU_ITEM.TIME));
        // Resume brings the clock back: 2.6 plus about 1.1 seconds reads 0:03.
        Host.Click(512, 460);
        Assert.Contains("guib_PAUSE", Engine.Show());
        Engine.Run(1);
        Assert.Equal("TIME: 0:03", Label(MENU_ITEM.TIME));
        Host.Click(61, 706);
        Host.Click(512, 268);
        Assert.Equal(new[] {"guic_MAIN_MENU"}, Host.Screens());
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void OptionsLightTheSavedDifficultyAndKeepTheVolumes()
    {
        Game();
        PlayerPrefs.SetInt("option_diff", (int) DIFF.MEDIUM);
        Host.Click(532, 69);
        Assert.Equal(new[] {"guic_OPTION_MENU"}, Host.Screens());
        Assert.Contains("guib_O_MEDIUM miaMediumTexturePad", Engine.Show());
        // Picking hard swaps the textures of both buttons and saves the choice at once.
        Host.Click(768, 215);
        Assert.Contains("guib_O_HARD miaHardTexturePad", Engine.Show());
        Assert.Contains("guib_O_MEDIUM miiMediumTexturePad", Engine.Show());
        Assert.Equal((int) DIFF.HARD, PlayerPrefs.GetInt("option_diff", 0));
        Host.Click(240, 553);
        Host.Click(510, 422);
        // Volumes are the saved step over 8, default 8: sound step 7 gives 0.875 on the GUI
        // object, music step 3 gives 0.375 on the game's.
        Assert.Equal(7/8f, GUIClass.GetGUIObject().audio.volume);
        Assert.Equal(3/8f, ((GameLogic) Object.FindObjectOfType(typeof (GameLogic))).audio.volume);
        Assert.Equal(7, PlayerPrefs.GetInt("option_sound", 8));
        Assert.Equal(3, PlayerPrefs.GetInt("option_music", 8));
        Host.Click(82, 84);
        Host.Click(532, 69);
        Assert.Contains("guib_O_HARD miaHardTexturePad", Engine.Show());
        Host.Click(82, 84);
        Assert.Equal(new[] {"guic_MAIN_MENU"}, Host.Screens());
    }

    [Fact]
    public void TutorialPagesStayInBoundsSkipLeadsToTheDifficulty()
    {
        Game();
        Host.Click(911, 706);
        Assert.Equal(new[] {"guic_TUTORIAL"}, Host.Screens());
        // Previous on page 0 stays at 0, and three next clicks stop at index 2, so paging never
        // runs past the pages.
        Assert.Contains("guib_TUTORIAL_PAGE tutorialPageTexturePad0", Engine.Show());
        Host.Click(256, 645);
        Assert.Contains("guib_TUTORIAL_PAGE tutorialPageTexturePad0", Engine.Show());
        for (int i = 0; i < 3; i++) Host.Click(768, 645);
        Assert.Contains("guib_TUTORIAL_PAGE tutorialPageTexturePad2", Engine.Show());
        Host.Click(256, 645);
        Assert.Contains("guib_TUTORIAL_PAGE tutorialPageTexturePad1", Engine.Show());
        Host.Click(942, 84);
        Assert.Equal(new[] {"guic_DIFFICULTY_MENU"}, Host.Screens());
        Host.Click(82, 84);
        Assert.Equal(new[] {"guic_MAIN_MENU"}, Host.Screens());
    }

    [Fact]
    public void CreditsUrlButtonOpensTheUrl()
    {
        Game();
        Host.Click(860, 100);
        Assert.Equal(new[] {"guic_CREDITS"}, Host.Screens());
        Assert.Contains("GUIText guib_URL \"https://example.com/battle-sheep\"", Engine.Show());
        Assert.Contains("Application.OpenURL https://example.com/battle-sheep", Host.Output(() => Host.Click(512, 184)));
        Host.Click(82, 84);
    }

    [Fact]
    public void BackKeyOnTheMainMenuAsksNoReturnsYesQuits()
    {
        Game();
        Host.Click(532, 69);
        // The key is handled on a later frame, hence the tenth of a second; on the options screen
        // it changes nothing.
        Engine.Key(KeyCode.Escape);
        Engine.Run(0.1f);
        Assert.Equal(new[] {"guic_OPTION_MENU"}, Host.Screens());
        Host.Click(82, 84);
        Engine.Key(KeyCode.Escape);
        Engine.Run(0.1f);
        Assert.Equal(new[] {"guic_EXIT"}, Host.Screens());
        // 512, 307 answers no and returns to the main menu; 512, 460 answers yes.
        Host.Click(512, 307);
        Assert.Equal(new[] {"guic_MAIN_MENU"}, Host.Screens());
        Engine.Key(KeyCode.Escape);
        Engine.Run(0.1f);
        Assert.Contains("Application.Quit", Host.Output(() => Host.Click(512, 460)));
        // Quitting sets the flag the example's input loop stops on; it is cleared again for the
        // tests after.
        Assert.True(Engine.quit);
        Engine.quit = false;
        Host.Click(512, 307);
    }

    [Fact]
    public void ConsolePrintsOpensWithItsToggleListsNewestLastAndScrolls()
    {
        Game();
        // Console here is the game's class, not System.Console; each message is also printed, with
        // the prefix the pattern shows.
        Assert.Matches(@"^CONSOLE\(\d{4}\.\d\d\): > first\n", Host.Output(() => Console.AddMessage("first")));
        Host.Click(20, 758);
        Assert.Contains("Toggle (10, 3, 150, 20) on \" CONSOLE (FPS: 30.00)\"", Engine.Show());
        Assert.Contains(" > first\"", Engine.Show());
        Assert.DoesNotContain("VerticalScrollbar", Engine.Show());
        // With 23 messages the newest, m21, is the last label drawn, a scrollbar appears and the
        // first message is no longer drawn.
        for (int i = 0; i < 22; i++) Console.AddMessage("m" + i);
        Engine.Frame();
        Assert.EndsWith(" > m21\"", Engine.Show().Split('\n').Last(line => line.StartsWith("Label")));
        Assert.Contains("VerticalScrollbar", Engine.Show());
        Assert.DoesNotContain(" > first\"", Engine.Show());
        Host.Click(20, 758);
        Assert.Contains("Toggle (10, 3, 150, 20) off", Engine.Show());
    }

    [Fact]
    public void LoaderWaitsATenthOfASecondOnLaterRuns()
    {
        // Last in order, as loading the loader scene replaces the game the earlier tests share;
        // with the flag already "yes" the wait is a tenth of a second: nothing at 0.05, the game
        // at 0.15.
        PlayerPrefs.SetString("of_approval_screen", "yes");
        Application.LoadLevel("load");
        Engine.Run(0.05f);
        Assert.Null(Object.FindObjectOfType(typeof (GameLogic)));
        Engine.Run(0.1f);
        Assert.NotNull(Object.FindObjectOfType(typeof (GameLogic)));
    }
}
