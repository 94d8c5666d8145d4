/*
 * Builds every menu and in-game display of the game as GUIClass containers, using fonts and
 * textures set in the Inspector, in either a pad layout or a default layout chosen by a static
 * flag. Reset first copies the pad assets over the default fields of the shared GUI object, then
 * builds all containers through CreateMenu, then runs the base reset; CreateMenu reads the default
 * field names, so the copy must come first. Clicks come in through MenuItemClick, which plays a
 * sound for most items and then passes the item to GameLogic and to the base class. UpdateDiff
 * marks the chosen difficulty in the options menu by swapping the textures of three buttons. All
 * static methods work on the one object returned by GUIClass.GetGUIObject.
 */
using System;
using UnityEngine;

[Serializable]
public class BattleSheepGUIClass : GUIClass
{
    /// <summary>
    /// Replaced by fontPad in iPad(). CreateMenu reads it once as the font for the in-game TIME,
    /// FRAGS and MESSAGE labels.
    /// </summary>
    public Font font;
    public Font fontPad;
    /// <summary>
    /// iPad() does not swap this material. CreateMenu passes it straight to the in-game labels, and
    /// only in the pad layout.
    /// </summary>
    public Material fontPadMaterail;
    /// <summary>
    /// Replaced by messageFontPad in iPad(). Used for the game-over labels, the start-round label
    /// and the text button on the credits screen.
    /// </summary>
    public Font messageFont;
    public Font messageFontPad;
    /// <summary>
    /// Given to the game-over labels in the pad layout, and to the start-round label in both
    /// layouts.
    /// </summary>
    public Material messageFontPadMaterail;
    /// <summary>
    /// CreateMenu stores the tutorial page element here, so code outside CreateMenu can reach it
    /// and change its page. It starts on tutorialPageTexture[0].
    /// </summary>
    [HideInInspector] public GUIButtonClass tutorialPage;
    public Texture mcMainMenuTexture;
    public Texture miStartTexture;
    public Texture miStatisticTexture;
    public Texture miOptionsTexture;
    public Texture miAboutTexture;
    public Texture miTutorial;
    /// <summary>
    /// Pad variants. iPad() copies most of these over the matching default field before any menu is
    /// built.
    /// </summary>
    public Texture mcMainMenuTexturePad;
    public Texture miStartTexturePad;
    public Texture miStatisticTexturePad;
    public Texture miOptionsTexturePad;
    public Texture miAboutTexturePad;
    public Texture miTutorialPad;
    public Texture mcDiff;
    public Texture mcDiffPad;
    public Texture miEasyTexture;
    public Texture miMediumTexture;
    public Texture miHardTexture;
    public Texture mcOptionsTexture;
    public Texture miBackTexture;
    public Texture miSkipTexture;
    /// <summary>
    /// The mia textures mark the selected difficulty button in the options menu, and the mii
    /// textures mark the unselected ones. UpdateDiff picks between them.
    /// </summary>
    public Texture miaEasyTexture;
    public Texture miaMediumTexture;
    public Texture miaHardTexture;
    public Texture miiEasyTexture;
    public Texture miiMediumTexture;
    public Texture miiHardTexture;
    /// <summary>
    /// One set of spinner textures is shared by the sound spinner and the music spinner.
    /// </summary>
    public Texture spinnerLeftTexture;
    public Texture spinnerRightTexture;
    public Texture spinnerTexture;
    public Texture mcOptionsTexturePad;
    public Texture miBackTexturePad;
    public Texture miSkipTexturePad;
    public Texture miaEasyTexturePad;
    public Texture miaMediumTexturePad;
    public Texture miaHardTexturePad;
    public Texture miiEasyTexturePad;
    public Texture miiMediumTexturePad;
    public Texture miiHardTexturePad;
    public Texture spinnerLeftTexturePad;
    public Texture spinnerRightTexturePad;
    public Texture spinnerTexturePad;
    public Texture pauseTexture;
    public Texture timeTexture;
    public Texture scoreTexture;
    public Texture messageTexture;
    public Texture messageTexturePad;
    public Texture pauseContainerTexture;
    public Texture resumeTexture;
    public Texture menuTexture;
    public Texture pauseContainerTexturePad;
    public Texture resumeTexturePad;
    public Texture menuTexturePad;
    public Texture mcGameOver;
    public Texture mcGameOverPad;
    public Texture mcStartLevel;
    public Texture mcStartLevelPad;
    public Texture mcTutorialBackGround;
    public Texture mcTutorialBackGroundPad;
    public Texture miTutorialNext;
    public Texture miTutorialPrev;
    /// <summary>
    /// CreateMenu reads index 0, so the array must have at least one entry. In the pad layout
    /// iPad() replaces the whole array reference with tutorialPageTexturePad.
    /// </summary>
    public Texture[] tutorialPageTexture;
    public Texture[] tutorialPageTexturePad;
    public Texture mcCreditsBackGround;
    public Texture mcCreditsBackGroundPad;
    /// <summary>
    /// Index 0 is the exit container's background, index 1 the yes button and index 2 the no
    /// button. With fewer than three entries CreateMenu throws IndexOutOfRangeException.
    /// </summary>
    public Texture[] exitTextures;
    public BattleSheepGUIClass()
    {
    }

    /// <summary>
    /// Static and private, and the shown code never writes it. It selects the pad branch everywhere
    /// in this class: in Reset, in CreateMenu's sizes and positions, and in which fonts and
    /// materials are passed.
    /// </summary>
    private static bool iPadFlag = true;
    /// <summary>
    /// Overwrites each default font and texture field with its Pad counterpart, so CreateMenu
    /// builds pad art without any further checks. After the call the default assets can no longer
    /// be reached through these fields. The method writes only the default fields, so calling it
    /// again gives the same result. mcTutorialBackGround and the two font materials are not
    /// swapped; CreateMenu uses their pad versions directly.
    /// </summary>
    public override void iPad()
    {
        font = this.fontPad;
        messageFont = this.messageFontPad;
        this.mcMainMenuTexture = this.mcMainMenuTexturePad;
        miStartTexture = this.miStartTexturePad;
        miStatisticTexture = this.miStatisticTexturePad;
        miOptionsTexture = this.miOptionsTexturePad;
        miAboutTexture = this.miAboutTexturePad;
        miTutorial = this.miTutorialPad;
        this.mcOptionsTexture = this.mcOptionsTexturePad;
        this.miBackTexture = this.miBackTexturePad;
        this.miaEasyTexture = this.miaEasyTexturePad;
        this.miaMediumTexture = this.miaMediumTexturePad;
        this.miaHardTexture = this.miaHardTexturePad;
        this.miiEasyTexture = this.miiEasyTexturePad;
        this.miiMediumTexture = this.miiMediumTexturePad;
        this.miiHardTexture = this.miiHardTexturePad;
        this.spinnerLeftTexture = this.spinnerLeftTexturePad;
        this.spinnerRightTexture = this.spinnerRightTexturePad;
        this.spinnerTexture = this.spinnerTexturePad;
        this.miSkipTexture = this.miSkipTexturePad;
        mcCreditsBackGround = mcCreditsBackGroundPad;
        mcGameOver = mcGameOverPad;
        messageTexture = messageTexturePad;
        tutorialPageTexture = tutorialPageTexturePad;
        pauseContainerTexture = pauseContainerTexturePad;
        resumeTexture = resumeTexturePad;
        menuTexture = menuTexturePad;
        mcStartLevel = mcStartLevelPad;
        mcDiff = mcDiffPad;
        // The three difficulty-menu buttons take the mia pad textures. In the pad layout they
        // therefore look the same as the selected options button.
        miEasyTexture = miaEasyTexturePad;
        miMediumTexture = miaMediumTexturePad;
        miHardTexture = miaHardTexturePad;
    }

    /// <summary>
    /// Order matters here. The asset swap must happen before CreateMenu reads the fields, and every
    /// container must exist before GUIClass.Reset runs.
    /// </summary>
    public static void Reset()
    {
        if (iPadFlag) BattleSheepGUIObject().iPad();
        CreateMenu();
        GUIClass.Reset();
    }

    /// <summary>
    /// Casts the shared GUI object to this class. A null object stays null, and a registered object
    /// of another type throws InvalidCastException.
    /// </summary>
    public static BattleSheepGUIClass BattleSheepGUIObject()
    {
        return ((BattleSheepGUIClass)GUIClass.GetGUIObject());
    }

    private static Vector2 ConvertPosition(Vector2 value)
    {
        return iPadFlag ? new Vector2((value.x - 0.5F) * 480/1024 + 0.5F, (value.y - 0.5F) * 320/768 + 0.5F) : value;
    }

    /// <summary>
    /// Registers ten containers in turn: exit, main menu, difficulty, options, game, pause, game
    /// over, start round, tutorial and credits. Positions are written as values between 0 and 1.
    /// Some elements pass an explicit pixel size, and those sizes differ between the two layouts.
    /// </summary>
    public static void CreateMenu()
    {
        // The font is read once, after any swap by iPad(). It is then reused for all in-game
        // labels.
        Font defaultFont = BattleSheepGUIObject().font;
        // The yes and no buttons sit above and below the middle of the exit container, which uses
        // exitTextures[0] as its background.
        GUIButtonClass optionYes = GUIButtonClass.Create(new Vector2(0.5F, 0.6F), BattleSheepGUIObject().exitTextures[1], MENU_ITEM.YES);
        GUIButtonClass optionNo = GUIButtonClass.Create(new Vector2(0.5F, 0.4F), BattleSheepGUIObject().exitTextures[2], MENU_ITEM.NO);
        GUIContainerClass container = GUIClass.AddContainer(MENU_ITEM_CONTAINER.EXIT, BattleSheepGUIObject().exitTextures[0], false);
        container.AddElement(optionYes);
        container.AddElement(optionNo);
        GUIButtonClass startButton = GUIButtonClass.Create(new Vector2(0.5F, 0.32F), BattleSheepGUIObject().miStartTexture, MENU_ITEM.START_GAME);
        GUIButtonClass statButton = GUIButtonClass.Create(new Vector2(0.19F, 0.13F), BattleSheepGUIObject().miStatisticTexture, MENU_ITEM.STATISTIC);
        GUIButtonClass aboutButton = GUIButtonClass.Create(new Vector2(0.84F, 0.13F), BattleSheepGUIObject().miAboutTexture, MENU_ITEM.ABOUT);
        GUIButtonClass guideButton = GUIButtonClass.Create(new Vector2(0.89F, 0.92F), BattleSheepGUIObject().miTutorial, MENU_ITEM.TUTORIAL);
        GUIButtonClass optionButton;
        // In the pad layout the options button uses the Create overload without a size. The
        // default layout fixes it at 145 by 64.
        if (iPadFlag) optionButton = GUIButtonClass.Create(new Vector2(0.52F, 0.09F), BattleSheepGUIObject().miOptionsTexture, MENU_ITEM.OPTIONS);
        else optionButton = GUIButtonClass.Create(new Vector2(0.52F, 0.09F), new Vector2(145, 64), BattleSheepGUIObject().miOptionsTexture, MENU_ITEM.OPTIONS);
        GUIContainerClass containerMenu = GUIClass.AddContainer(MENU_ITEM_CONTAINER.MAIN_MENU, BattleSheepGUIObject().mcMainMenuTexture, false);
        containerMenu.AddElement(statButton);
        containerMenu.AddElement(startButton);
        containerMenu.AddElement(optionButton);
        containerMenu.AddElement(aboutButton);
        containerMenu.AddElement(guideButton);
        // Difficulty menu: easy, medium and hard are stacked from top to bottom at y 0.65, 0.45
        // and 0.25, with a back button that sends RESET.
        GUIButtonClass easyButton = GUIButtonClass.Create(new Vector2(0.5F, 0.65F), BattleSheepGUIObject().miEasyTexture, MENU_ITEM.EASY);
        GUIButtonClass mediumButton = GUIButtonClass.Create(new Vector2(0.5F, 0.45F), BattleSheepGUIObject().miMediumTexture, MENU_ITEM.MEDIUM);
        GUIButtonClass hardButton = GUIButtonClass.Create(new Vector2(0.5F, 0.25F), BattleSheepGUIObject().miHardTexture, MENU_ITEM.HARD);
        GUIButtonClass backButton1 = GUIButtonClass.Create(new Vector2(0.08F, 0.11F), BattleSheepGUIObject().miBackTexture, MENU_ITEM.RESET);
        GUIContainerClass menuContainer = GUIClass.AddContainer(MENU_ITEM_CONTAINER.DIFFICULTY_MENU, BattleSheepGUIObject().mcDiff, false);
        menuContainer.AddElement(easyButton);
        menuContainer.AddElement(mediumButton);
        menuContainer.AddElement(hardButton);
        menuContainer.AddElement(backButton1);
        GUISpinnerClass soundSpinner, musicSpinner;
        // The button variables are filled again with new elements for the options menu. The
        // earlier ones stay in the difficulty container, and the new ones carry the O_ items and
        // the mii textures.
        if (iPadFlag)
        {
            easyButton = GUIButtonClass.Create(new Vector2(0.25F, 0.3F), BattleSheepGUIObject().miiEasyTexture, MENU_ITEM.O_EASY);
            mediumButton = GUIButtonClass.Create(new Vector2(0.5F, 0.29F), BattleSheepGUIObject().miiMediumTexture, MENU_ITEM.O_MEDIUM);
            hardButton = GUIButtonClass.Create(new Vector2(0.75F, 0.28F), BattleSheepGUIObject().miiHardTexture, MENU_ITEM.O_HARD);
            backButton1 = GUIButtonClass.Create(new Vector2(0.08F, 0.11F), BattleSheepGUIObject().miBackTexture, MENU_ITEM.RESET);
            //spinners
            soundSpinner = GUISpinnerClass.Create(new Vector2(0.57F, 0.72F), 8, PlayerPrefs.GetInt("option_sound", 8), BattleSheepGUIObject().spinnerLeftTexture,
                BattleSheepGUIObject().spinnerRightTexture, BattleSheepGUIObject().spinnerTexture, MENU_ITEM.SOUND);
            // Both spinners start from the value saved under option_sound or option_music.
            // PlayerPrefs.GetInt returns 8 when no value has been saved yet.
            musicSpinner = GUISpinnerClass.Create(new Vector2(0.57F, 0.55F), 8, PlayerPrefs.GetInt("option_music", 8), BattleSheepGUIObject().spinnerLeftTexture,
                BattleSheepGUIObject().spinnerRightTexture, BattleSheepGUIObject().spinnerTexture, MENU_ITEM.MUSIC);
        }
        else
        {
            // The default layout places the three options buttons at x 0.29, 0.51 and 0.73. The
            // pad layout uses 0.25, 0.5 and 0.75.
            easyButton = GUIButtonClass.Create(new Vector2(0.29F, 0.3F), BattleSheepGUIObject().miiEasyTexture, MENU_ITEM.O_EASY);
            mediumButton = GUIButtonClass.Create(new Vector2(0.51F, 0.29F), BattleSheepGUIObject().miiMediumTexture, MENU_ITEM.O_MEDIUM);
            hardButton = GUIButtonClass.Create(new Vector2(0.73F, 0.28F), BattleSheepGUIObject().miiHardTexture, MENU_ITEM.O_HARD);
            backButton1 = GUIButtonClass.Create(new Vector2(0.08F, 0.11F), BattleSheepGUIObject().miBackTexture, MENU_ITEM.RESET);
            //spinners
            soundSpinner = GUISpinnerClass.Create(new Vector2(0.61F, 0.68F), 8, PlayerPrefs.GetInt("option_sound", 8), BattleSheepGUIObject().spinnerLeftTexture,
                BattleSheepGUIObject().spinnerRightTexture, BattleSheepGUIObject().spinnerTexture, MENU_ITEM.SOUND);
            musicSpinner = GUISpinnerClass.Create(new Vector2(0.61F, 0.53F), 8, PlayerPrefs.GetInt("option_music", 8), BattleSheepGUIObject().spinnerLeftTexture,
                BattleSheepGUIObject().spinnerRightTexture, BattleSheepGUIObject().spinnerTexture, MENU_ITEM.MUSIC);
        }
        // Sends the loaded spinner values to GameLogic when the menu is built, so the saved
        // volumes apply before anyone touches a spinner.
        GameLogic.SetVolumes(soundSpinner.value, musicSpinner.value);
        GUIContainerClass optionContainer = GUIClass.AddContainer(MENU_ITEM_CONTAINER.OPTION_MENU, BattleSheepGUIObject().mcOptionsTexture, false);
        optionContainer.AddElement(backButton1);
        optionContainer.AddElement(easyButton);
        optionContainer.AddElement(mediumButton);
        optionContainer.AddElement(hardButton);
        optionContainer.AddElement(soundSpinner);
        optionContainer.AddElement(musicSpinner);
        // The game container has no background texture and uses the two-argument AddContainer
        // overload.
        GUIContainerClass gameContainer = GUIClass.AddContainer(MENU_ITEM_CONTAINER.GAME_MENU, null);
        if (!iPadFlag)
        {
            // Only the default layout adds the FIRE button, which shows the DISABLE texture.
            // MenuItemClick plays no sound for FIRE.
            gameContainer.AddElement(GUIButtonClass.Create(new Vector2(0.08F, 0.885F), new Vector2(64, 64), Textures.Get(TEXTURE_TYPE.PAUSE), MENU_ITEM.PAUSE, new Color(0.5F, 0.5F, 0.5F, 0.35F)));
            gameContainer.AddElement(GUIButtonClass.Create(new Vector2(0.88f, 0.17F), new Vector2(64, 64), Textures.Get(TEXTURE_TYPE.DISABLE), MENU_ITEM.FIRE, new Color(0.5F, 0.5F, 0.5F, 0.35F)));
            // Each icon is paired with a label to its right. The labels are tagged TIME, FRAGS and
            // MESSAGE and hold initial text, so other code can find them by menu item, as
            // UpdateDiff does.
            gameContainer.AddElement(GUIButtonClass.Create(new Vector2(0.52F, 0.95F), new Vector2(24, 24), BattleSheepGUIObject().timeTexture, MENU_ITEM.DEFAULT, new Color(0.5F, 0.5F, 0.5F, 0.35F)));
            gameContainer.AddElement(GUILabelClass.Create(new Vector2(0.63F, 0.94F), "TIME: ", MENU_ITEM.TIME, defaultFont));
            gameContainer.AddElement(GUIButtonClass.Create(new Vector2(0.76F, 0.95F), new Vector2(24, 24), BattleSheepGUIObject().scoreTexture, MENU_ITEM.DEFAULT, new Color(0.5F, 0.5F, 0.5F, 0.35F)));
            gameContainer.AddElement(GUILabelClass.Create(new Vector2(0.89F, 0.94F), "000000", MENU_ITEM.FRAGS, defaultFont));
            gameContainer.AddElement(GUIButtonClass.Create(new Vector2(0.5F, 0.047F), BattleSheepGUIObject().messageTexture, MENU_ITEM.MESSAGE_B, new Color(0.5F, 0.5F, 0.5F, 0.35F)));
            gameContainer.AddElement(GUILabelClass.Create(new Vector2(0.6F, 0.03F), "0", MENU_ITEM.MESSAGE, defaultFont));
        }
        else
        {
            // The pad layout enlarges the pause button to 100 by 100 and the icons to 51 by 51. It
            // adds no FIRE button, and every label gets fontPadMaterail.
            gameContainer.AddElement(GUIButtonClass.Create(new Vector2(0.06F, 0.92F), new Vector2(100, 100), Textures.Get(TEXTURE_TYPE.PAUSE), MENU_ITEM.PAUSE, new Color(0.5F, 0.5F, 0.5F, 0.35F)));
            gameContainer.AddElement(GUIButtonClass.Create(new Vector2(0.52F, 0.95F), new Vector2(51, 51), BattleSheepGUIObject().timeTexture, MENU_ITEM.DEFAULT, new Color(0.5F, 0.5F, 0.5F, 0.35F)));
            gameContainer.AddElement(GUILabelClass.Create(new Vector2(0.63F, 0.94F), "TIME: ", MENU_ITEM.TIME, defaultFont, BattleSheepGUIObject().fontPadMaterail));
            gameContainer.AddElement(GUIButtonClass.Create(new Vector2(0.76F, 0.95F), new Vector2(51, 51), BattleSheepGUIObject().scoreTexture, MENU_ITEM.DEFAULT, new Color(0.5F, 0.5F, 0.5F, 0.35F)));
            gameContainer.AddElement(GUILabelClass.Create(new Vector2(0.89F, 0.94F), "000000", MENU_ITEM.FRAGS, defaultFont, BattleSheepGUIObject().fontPadMaterail));
            gameContainer.AddElement(GUIButtonClass.Create(new Vector2(0.5F, 0.047F), BattleSheepGUIObject().messageTexture, MENU_ITEM.MESSAGE_B, new Color(0.5F, 0.5F, 0.5F, 0.35F)));
            gameContainer.AddElement(GUILabelClass.Create(new Vector2(0.6F, 0.035F), "0", MENU_ITEM.MESSAGE, defaultFont, BattleSheepGUIObject().fontPadMaterail));
        }
        // RESUME and a RESET menu button go into the pause container.
        GUIButtonClass resumeButton = GUIButtonClass.Create(new Vector2(0.5F, 0.6F), BattleSheepGUIObject().resumeTexture, MENU_ITEM.RESUME);
        GUIButtonClass backButton = GUIButtonClass.Create(new Vector2(0.5F, 0.35F), BattleSheepGUIObject().menuTexture, MENU_ITEM.RESET);
        GUIContainerClass pauseMenuContainer;
        // The pause container uses the sized AddContainer overload with true: 713 by 627 in the
        // pad layout and 317 by 273 otherwise.
        if (iPadFlag) pauseMenuContainer = GUIClass.AddContainer(MENU_ITEM_CONTAINER.PAUSE_MENU, BattleSheepGUIObject().pauseContainerTexture, new Vector2(713, 627), true);
        else pauseMenuContainer = GUIClass.AddContainer(MENU_ITEM_CONTAINER.PAUSE_MENU, BattleSheepGUIObject().pauseContainerTexture, new Vector2(317, 273), true);
        pauseMenuContainer.AddElement(resumeButton);
        pauseMenuContainer.AddElement(backButton);
        GUILabelClass points;
        GUILabelClass rounds;
        GUILabelClass kills;
        GUIContainerClass gameOverMenuContainer;
        if (!iPadFlag)
        {
            // A new back button is created because the previous one already belongs to the pause
            // container. Its y is 0.14 in the default layout and 0.22 in the pad layout.
            backButton = GUIButtonClass.Create(new Vector2(0.5F, 0.14F), BattleSheepGUIObject().menuTexture, MENU_ITEM.RESET);
            points = GUILabelClass.Create(new Vector2(0.635F, 0.703F), "POINTS: ", MENU_ITEM.POINTS, BattleSheepGUIObject().messageFont);
            rounds = GUILabelClass.Create(new Vector2(0.68F, 0.51F), "ROUND: ", MENU_ITEM.ROUNDS, BattleSheepGUIObject().messageFont);
            kills = GUILabelClass.Create(new Vector2(0.68F, 0.31F), "KILL: ", MENU_ITEM.KILLS, BattleSheepGUIObject().messageFont);
            gameOverMenuContainer = GUIClass.AddContainer(MENU_ITEM_CONTAINER.GAME_OVER, BattleSheepGUIObject().mcGameOver, new Vector2(369, 321), true);
        }
        else
        {
            backButton = GUIButtonClass.Create(new Vector2(0.5F, 0.22F), BattleSheepGUIObject().menuTexture, MENU_ITEM.RESET);
            points = GUILabelClass.Create(new Vector2(0.635F, 0.67F), "POINTS: ", MENU_ITEM.POINTS, BattleSheepGUIObject().messageFont, BattleSheepGUIObject().messageFontPadMaterail);
            rounds = GUILabelClass.Create(new Vector2(0.6F, 0.525F), "ROUND: ", MENU_ITEM.ROUNDS, BattleSheepGUIObject().messageFont, BattleSheepGUIObject().messageFontPadMaterail);
            kills = GUILabelClass.Create(new Vector2(0.6F, 0.37F), "KILL: ", MENU_ITEM.KILLS, BattleSheepGUIObject().messageFont, BattleSheepGUIObject().messageFontPadMaterail);
            // The pad game-over container has the same 713 by 627 size as the pad pause container.
            gameOverMenuContainer = GUIClass.AddContainer(MENU_ITEM_CONTAINER.GAME_OVER, BattleSheepGUIObject().mcGameOver, new Vector2(713, 627), true);
        }
        gameOverMenuContainer.AddElement(points);
        gameOverMenuContainer.AddElement(rounds);
        gameOverMenuContainer.AddElement(kills);
        gameOverMenuContainer.AddElement(backButton);
        // A second label tagged ROUNDS is made for the start-round container. Two elements in
        // different containers now share that menu item.
        rounds = GUILabelClass.Create(new Vector2(0.64F, 0.465F), "00", MENU_ITEM.ROUNDS, BattleSheepGUIObject().messageFont, BattleSheepGUIObject().messageFontPadMaterail);
        GUIContainerClass startRoundMenuContainer;
        // The start-round container is 540 by 442 in the pad layout and 256 by 256 otherwise.
        if (iPadFlag) startRoundMenuContainer = GUIClass.AddContainer(MENU_ITEM_CONTAINER.START_ROUND, BattleSheepGUIObject().mcStartLevel, new Vector2(540, 442), true);
        else startRoundMenuContainer = GUIClass.AddContainer(MENU_ITEM_CONTAINER.START_ROUND, BattleSheepGUIObject().mcStartLevel, new Vector2(256, 256), true);
        startRoundMenuContainer.AddElement(rounds);
        // A fresh back button is made for the tutorial container, as elements are not reused
        // across containers here.
        backButton1 = GUIButtonClass.Create(new Vector2(0.08F, 0.11F), BattleSheepGUIObject().miBackTexture, MENU_ITEM.RESET);
        GUIButtonClass skipButton, prevTutorialButton, nextTutorialButton;
        if (!iPadFlag)
        {
            // The default layout fixes the skip button at 55 by 55. The pad layout fixes the
            // previous and next buttons at 70 by 70 instead, and places them lower, at y 0.84
            // rather than 0.92.
            skipButton = GUIButtonClass.Create(new Vector2(0.92F, 0.11F), new Vector2(55, 55), BattleSheepGUIObject().miSkipTexture, MENU_ITEM.SKIP);
            prevTutorialButton = GUIButtonClass.Create(new Vector2(0.25F, 0.92F), BattleSheepGUIObject().miTutorialPrev, MENU_ITEM.TUTORIAL_PREV);
            nextTutorialButton = GUIButtonClass.Create(new Vector2(0.75F, 0.92F), BattleSheepGUIObject().miTutorialNext, MENU_ITEM.TUTORIAL_NEXT);
        }
        else
        {
            skipButton = GUIButtonClass.Create(new Vector2(0.92F, 0.11F), BattleSheepGUIObject().miSkipTexture, MENU_ITEM.SKIP);
            prevTutorialButton = GUIButtonClass.Create(new Vector2(0.25F, 0.84F), new Vector2(70, 70), BattleSheepGUIObject().miTutorialPrev, MENU_ITEM.TUTORIAL_PREV);
            nextTutorialButton = GUIButtonClass.Create(new Vector2(0.75F, 0.84F), new Vector2(70, 70), BattleSheepGUIObject().miTutorialNext, MENU_ITEM.TUTORIAL_NEXT);
        }
        GUIContainerClass tutorialContainer;
        if (!iPadFlag)
        {
            // The page element is 379 by 315 in the default layout and 713 by 613 in the pad
            // layout. In both it is written to the shared object's tutorialPage field before it is
            // added to the container.
            BattleSheepGUIObject().tutorialPage = GUIButtonClass.Create(new Vector2(0.5F, 0.5F), new Vector2(379, 315), BattleSheepGUIObject().tutorialPageTexture[0], MENU_ITEM.TUTORIAL_PAGE);
            tutorialContainer = GUIClass.AddContainer(MENU_ITEM_CONTAINER.TUTORIAL, BattleSheepGUIObject().mcTutorialBackGround, false);
        }
        else
        {
            BattleSheepGUIObject().tutorialPage = GUIButtonClass.Create(new Vector2(0.5F, 0.5F), new Vector2(713, 613), BattleSheepGUIObject().tutorialPageTexture[0], MENU_ITEM.TUTORIAL_PAGE);
            // iPad() does not swap the tutorial background, so the pad version is read here
            // directly.
            tutorialContainer = GUIClass.AddContainer(MENU_ITEM_CONTAINER.TUTORIAL, BattleSheepGUIObject().mcTutorialBackGroundPad, false);
        }
        tutorialContainer.AddElement(backButton1);
        tutorialContainer.AddElement(prevTutorialButton);
        tutorialContainer.AddElement(nextTutorialButton);
        tutorialContainer.AddElement(BattleSheepGUIObject().tutorialPage);
        tutorialContainer.AddElement(skipButton);
        // Another new back button, this time for the credits container.
        backButton1 = GUIButtonClass.Create(new Vector2(0.08F, 0.11F), BattleSheepGUIObject().miBackTexture, MENU_ITEM.RESET);
        GUIContainerClass creditContainer = GUIClass.AddContainer(MENU_ITEM_CONTAINER.CREDITS, BattleSheepGUIObject().mcCreditsBackGround, false);
        GUIButtonClass urlButton;
        // Uses the text overload of Create with messageFont. Only the y position differs between
        // the layouts: 0.24 in the pad layout and 0.18 otherwise.
        if (iPadFlag) urlButton = GUIButtonClass.Create(new Vector2(0.5F, 0.24F), "000000000", MENU_ITEM.URL, BattleSheepGUIObject().messageFont);
        else urlButton = GUIButtonClass.Create(new Vector2(0.5F, 0.18F), "000000000", MENU_ITEM.URL, BattleSheepGUIObject().messageFont);
        creditContainer.AddElement(backButton1);
        creditContainer.AddElement(urlButton);
    }

    /// <summary>
    /// Plays the click sound first, then lets GameLogic handle the item, and finally runs the base
    /// class handling.
    /// </summary>
    public override void MenuItemClick(MENU_ITEM menuItem)
    {
        switch (menuItem)
        {
            // These three items stay silent. DEFAULT is used by the decorative time and score
            // icons.
            case MENU_ITEM.DEFAULT:
            case MENU_ITEM.TUTORIAL_PAGE:
            case MENU_ITEM.FIRE:
                break;
            default:
                // Uses the AudioSource on this component's GameObject, which must exist or the
                // call fails.
                audio.Play();
                break;
        }
        // GameLogic sees the item before base.MenuItemClick does.
        GameLogic.MenuItemClick(menuItem);
        base.MenuItemClick(menuItem);
    }

    /// <summary>
    /// For example, diff == (int)DIFF.MEDIUM gives easy miiEasyTexture, medium miaMediumTexture and
    /// hard miiHardTexture. A value that matches none of the three leaves all three buttons
    /// unselected.
    /// </summary>
    public static void UpdateDiff(int diff)
    {
        // Finds the O_EASY, O_MEDIUM and O_HARD buttons that CreateMenu built for the options
        // menu. If CreateMenu has not run yet, the lookups have nothing to return and setting a
        // texture fails.
        GUIElementClass[] optionDiffButtons = new GUIElementClass[] {GUIClass.GetGUIElementByMenuItem(MENU_ITEM.O_EASY, true), GUIClass.GetGUIElementByMenuItem(MENU_ITEM.O_MEDIUM, true), GUIClass.GetGUIElementByMenuItem(MENU_ITEM.O_HARD, true)};
        if (diff == (int) DIFF.EASY) optionDiffButtons[0].guiTexture.texture = BattleSheepGUIObject().miaEasyTexture;
        else optionDiffButtons[0].guiTexture.texture = BattleSheepGUIObject().miiEasyTexture;
        if (diff == (int) DIFF.MEDIUM) optionDiffButtons[1].guiTexture.texture = BattleSheepGUIObject().miaMediumTexture;
        else optionDiffButtons[1].guiTexture.texture = BattleSheepGUIObject().miiMediumTexture;
        // Each button is tested on its own, so exactly one button shows the selected texture only
        // when diff matches one of the three DIFF values.
        if (diff == (int) DIFF.HARD) optionDiffButtons[2].guiTexture.texture = BattleSheepGUIObject().miaHardTexture;
        else optionDiffButtons[2].guiTexture.texture = BattleSheepGUIObject().miiHardTexture;
    }

    public virtual void Main()
    {
    }
}
