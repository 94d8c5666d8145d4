/*
 * Enumerations shared across the game for difficulty, game and menu states, menu entries, prefab
 * kinds, bonuses, animation states, damage results, materials and textures. Most reserve 0 as
 * DEFAULT, so an unset field holds DEFAULT.
 */
using UnityEngine;

[System.Serializable]
public enum DIFF
{
	DEFAULT = 0,
	EASY = 1,
	MEDIUM = 2,
	HARD = 3
}

[System.Serializable]
public enum GAME_STATE : int {
	DEFAULT = 0,
	MENU,
	DIFFICULTY, 
	GAME,
	PAUSE,
	GAME_OVER,
	OPTIONS,
	TUTORIAL,
	CREDITS,
	EXIT
}

[System.Serializable]
public enum MENU_ITEM_CONTAINER {
	DEFAULT = 0,
	MAIN_MENU,
	GAME_MENU,
	PAUSE_MENU,
	GAME_OVER,
	DIFFICULTY_MENU,
	OPTION_MENU,
	START_ROUND,
	TUTORIAL,
	CREDITS,
	EXIT
}

[System.Serializable]
public enum MENU_ITEM
{
	DEFAULT = 0,
	START_GAME,
	OPTIONS,
	SCORE,
	ABOUT,
	PAUSE,
	RESUME,
	RESET,
	STATISTIC,
	FIRE,
	KILLS,
	JOYSTICK,
    TIME,
    FRAGS,
    POINTS,
    ROUNDS = 25,
	/// <summary>
	/// MESSAGE restarts numbering at 15 after POINTS (14), so EASY is 16 through MESSAGE_B at 25,
	/// the same number as ROUNDS; TUTORIAL is set to 26 to continue past them.
	/// </summary>
	MESSAGE = 15,
	EASY,
	MEDIUM,
	HARD,
	SOUND,
	MUSIC,
	O_EASY,
	O_MEDIUM,
	O_HARD,
	MESSAGE_B,
	TUTORIAL = 26,
	TUTORIAL_NEXT,
	TUTORIAL_PREV,
	TUTORIAL_PAGE,
	URL,
	SKIP,
	/// <summary>
	/// YES and NO start a separate block at 50 and 51.
	/// </summary>
	YES = 50,
	NO
}


[System.Serializable]
public enum PREFAB_TYPE : int {
	/// <summary>
	/// This enumeration has no DEFAULT member, so a zero value means BARRIER_A.
	/// </summary>
	BARRIER_A = 0,
	BARRIER_B,
	BOMB,
	SHEEP,
	BONUS,
	BOOM,
	SIGHT
};

[System.Serializable]
public enum BONUS_TYPE : int {
	DEFAULT = 0,
	LIFE,
	ARMOR,
	BOOST
}

[System.Serializable]
public enum ANIMATION_LEGS_STATE
{
	DEFAULT = 0,
	RUN,
	STAY
}

[System.Serializable]
public enum ANIMATION_HANDS_STATE
{
	DEFAULT = 0,
	WITHOUT_BOMB,
	WITH_BOMB
}

[System.Serializable]
public enum MAKE_DAMAGE_RESULT
{
	DEFAULT = 0,
	INJURED,
	KILLED
}

[System.Serializable]
public enum MATERIAL_TYPE
{
	DEFAULT = 0,
	BOMB_1,
	BOMB_2,
	BOMB_3
}

[System.Serializable]
public enum TEXTURE_TYPE
{
	DEFAULT = 0,
	PAUSE,
	RESUME,
	RESET,
	SIT_DOWN,
	STAND_UP,
	TAKE,
	THROW,
	DISABLE,
	JOYSTICK,
	SHEEP_PLAYER,
	SHEEP_ENEMY
}
