/*
 * Drives the game's menus as a state machine: MenuItemClick turns each menu item into a new
 * GAME_STATE with its matching container, a stored setting, a tutorial page, the URL or a quit.
 * Awake stores the instance in a static field, and the static methods that use it work only after
 * that has run. Update handles Escape on the main menu, counts down a start-of-round delay and
 * then shows the running round time. Difficulty, sound and music are kept through PlayerPrefs.
 */
using System;
using UnityEngine;

[Serializable]
public class GameLogic : MonoBehaviour
{
    public string url;
    public float startRoundTime = 2;
    /// <summary>
    /// This holds the last GameLogic to Awake; the static methods that use it throw
    /// NullReferenceException if no Awake has run.
    /// </summary>
    private static GameLogic _this;
    private GAME_STATE _state;
    /// <summary>
    /// These are the seconds left of the start-round delay; while the value is above zero, the
    /// round clock does not advance.
    /// </summary>
    private float _startRoundTimer;
    private float _roundTime;
    private int _tutorialPage;

    public virtual void Awake()
    {
        _this = this;
    }

    public virtual void Start()
    {
        BattleSheepGUIClass.Reset();
        GUIClass.GetGUIElementByMenuItem(MENU_ITEM.URL, true).guiText.text = url;
        SetState(GAME_STATE.MENU, MENU_ITEM_CONTAINER.MAIN_MENU);
    }

    public virtual void Update()
    {
        // Escape acts only in the MENU state; the EXIT container then waits for YES, which quits,
        // or NO, which goes back to the main menu.
        if (_state == GAME_STATE.MENU && Input.GetKeyDown(KeyCode.Escape))
            SetState(GAME_STATE.EXIT, MENU_ITEM_CONTAINER.EXIT);
        // The options, tutorial, credits, pause and exit states all stop here, so the round clock
        // runs only in GAME.
        if (_state != GAME_STATE.GAME) return;
        if (_startRoundTimer > 0)
        {
            _startRoundTimer -= Time.deltaTime;
            // The frame that crosses zero swaps START_ROUND for GAME_MENU and adds nothing to the
            // round time, so a startRoundTime of 2 holds the start-round container for about two
            // seconds of scaled time.
            if (_startRoundTimer <= 0) GUIClass.ActivateContainer(MENU_ITEM_CONTAINER.GAME_MENU);
            return;
        }
        _roundTime += Time.deltaTime;
        // The cast binds before the division: 125.7 seconds gives 125/60 = 2 and 125%60 = 5, shown
        // as TIME: 2:05; minutes are not padded.
        SetText(MENU_ITEM.TIME, "TIME: " + (int) _roundTime/60 + ":" + ((int) _roundTime%60).ToString("00"));
    }

    /// <summary>
    /// Spinner values are divided by 8 to give the volume, so 4 gives 0.5 and 8 gives full volume.
    /// </summary>
    public static void SetVolumes(int sound, int music)
    {
        // Sound goes to the GUI object's AudioSource and music to this GameLogic's own, so both
        // objects need one or audio is null.
        GUIClass.GetGUIObject().audio.volume = sound/8f;
        _this.audio.volume = music/8f;
    }

    public static void MenuItemClick(MENU_ITEM menuItem)
    {
        switch (menuItem)
        {
            case MENU_ITEM.START_GAME:
            case MENU_ITEM.SKIP:
                _this.SetState(GAME_STATE.DIFFICULTY, MENU_ITEM_CONTAINER.DIFFICULTY_MENU);
                break;
            case MENU_ITEM.EASY:
            case MENU_ITEM.MEDIUM:
            case MENU_ITEM.HARD:
                // Difficulty is mapped by offset: EASY stores DIFF.EASY, MEDIUM stores DIFF.EASY +
                // 1 and HARD stores DIFF.EASY + 2, so both enums must keep these three in the same
                // consecutive order.
                PlayerPrefs.SetInt("option_diff", menuItem - MENU_ITEM.EASY + (int) DIFF.EASY);
                _this._roundTime = 0;
                // The clock is reset and the delay armed before the state changes, so the next
                // Update begins with the countdown.
                _this._startRoundTimer = _this.startRoundTime;
                _this.SetState(GAME_STATE.GAME, MENU_ITEM_CONTAINER.START_ROUND);
                SetText(MENU_ITEM.ROUNDS, 1.ToString("00"));
                break;
            case MENU_ITEM.PAUSE:
                // Setting timeScale to 0 also makes deltaTime 0; RESUME, RESET and NO all set it
                // back to 1, so leaving the pause by any of these paths unfreezes time.
                Time.timeScale = 0;
                _this.SetState(GAME_STATE.PAUSE, MENU_ITEM_CONTAINER.PAUSE_MENU);
                break;
            case MENU_ITEM.RESUME:
                Time.timeScale = 1;
                _this.SetState(GAME_STATE.GAME, MENU_ITEM_CONTAINER.GAME_MENU);
                break;
            case MENU_ITEM.RESET:
            case MENU_ITEM.NO:
                Time.timeScale = 1;
                _this.SetState(GAME_STATE.MENU, MENU_ITEM_CONTAINER.MAIN_MENU);
                break;
            case MENU_ITEM.OPTIONS:
                _this.SetState(GAME_STATE.OPTIONS, MENU_ITEM_CONTAINER.OPTION_MENU);
                // This shows the stored difficulty, or DIFF.DEFAULT if none has ever been stored.
                BattleSheepGUIClass.UpdateDiff(PlayerPrefs.GetInt("option_diff", (int) DIFF.DEFAULT));
                break;
            case MENU_ITEM.O_EASY:
            case MENU_ITEM.O_MEDIUM:
            case MENU_ITEM.O_HARD:
                // This uses the same offset mapping as EASY to HARD above, but stores the value
                // without starting a game.
                int diff = menuItem - MENU_ITEM.O_EASY + (int) DIFF.EASY;
                PlayerPrefs.SetInt("option_diff", diff);
                BattleSheepGUIClass.UpdateDiff(diff);
                break;
            case MENU_ITEM.SOUND:
            case MENU_ITEM.MUSIC:
                // Both spinners are read whichever one changed, so both prefs and both volumes are
                // always written together.
                int sound = ((GUISpinnerClass) GUIClass.GetGUIElementByMenuItem(MENU_ITEM.SOUND)).value;
                int music = ((GUISpinnerClass) GUIClass.GetGUIElementByMenuItem(MENU_ITEM.MUSIC)).value;
                PlayerPrefs.SetInt("option_sound", sound);
                PlayerPrefs.SetInt("option_music", music);
                SetVolumes(sound, music);
                break;
            case MENU_ITEM.TUTORIAL:
                _this.SetState(GAME_STATE.TUTORIAL, MENU_ITEM_CONTAINER.TUTORIAL);
                _this.ShowTutorialPage(0);
                break;
            case MENU_ITEM.TUTORIAL_NEXT:
                // The page may step past either end; ShowTutorialPage clamps it.
                _this.ShowTutorialPage(_this._tutorialPage + 1);
                break;
            case MENU_ITEM.TUTORIAL_PREV:
                _this.ShowTutorialPage(_this._tutorialPage - 1);
                break;
            case MENU_ITEM.ABOUT:
                _this.SetState(GAME_STATE.CREDITS, MENU_ITEM_CONTAINER.CREDITS);
                break;
            case MENU_ITEM.URL:
                Application.OpenURL(_this.url);
                break;
            case MENU_ITEM.YES:
                Application.Quit();
                break;
        }
    }

    private void SetState(GAME_STATE state, MENU_ITEM_CONTAINER container)
    {
        _state = state;
        GUIClass.ActivateContainer(container);
    }

    private static void SetText(MENU_ITEM menuItem, string text)
    {
        ((GUILabelClass) GUIClass.GetGUIElementByMenuItem(menuItem)).SetText(text);
    }

    private void ShowTutorialPage(int page)
    {
        BattleSheepGUIClass gui = BattleSheepGUIClass.BattleSheepGUIObject();
        // The page is clamped to the valid range: with three pages, 3 becomes 2 and -1 becomes 0.
        // An empty array still yields 0, and the lookup below then throws.
        _tutorialPage = Mathf.Max(0, Mathf.Min(gui.tutorialPageTexture.Length - 1, page));
        gui.tutorialPage.guiTexture.texture = gui.tutorialPageTexture[_tutorialPage];
    }
}
