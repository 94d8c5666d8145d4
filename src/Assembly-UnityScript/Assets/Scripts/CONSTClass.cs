/*
 * Holds tunable game parameters as public static fields, so any script can read or change them
 * without an instance. The one per-instance value is bombCount, which the constructor sets to 20.
 */
using UnityEngine;

[System.Serializable]
public class CONST
{
    public static Vector3 defaultCameraPos = new Vector3(0, 11, -6.8f);

    public static Vector3 defaultCameraRot = new Vector3(45, 0, 0);

    public static float cameraSpeed = 1;

    public static float deltaX = 16;

    public static float deltaZ = 12;

    public static float fieldDimention = 15;

    public static float bombRadius = 0.15f;

    public static float barrierRadius = 0.5f;

    public static float posRandom = 0.1f;

    public static float sheepDeadPosY = -1.3f;

    public static float sheepSitPosY = -0.7f;

    /// <summary>
    /// Has no initializer, so it stays 0 until some code assigns it.
    /// </summary>
    public static float sheepPosY;

    public static float explosionHeight = 0.8f;

    public static float takeHeight = 0.85f;

    public static float takeOffset = 0.4f;

    public static float bonusPosY = 0.15f;

    public static float minTimeToBoom = 10;

    public static float maxTimeToBoom = 15;

    public static float minTimeToSpawn = 3;

    /// <summary>
    /// Equal to minTimeToSpawn, so the pair spans no range and any value picked between them is 3.
    /// </summary>
    public static float maxTimeToSpawn = 3;

    public static float explodeBombRadius = 1.5f;

    public static float minExplosionDistance = 3;

    public static float maxExplosionDistance = 5;

    public static float minExplosionDecTime = 3;

    public static float maxExplosionDecTime = 7;

    public static float minExplosionTime = 0.1f;

    public static float takeBombRadius = 0.75f;

    public int bombCount;

    public static int minBombCount = 10;

    public static int maxBombCount = 30;

    public static float throwVelocity = 10f;

    public static float throwDistance = 5f;

    /// <summary>
    /// Static initializers run in textual order, so throwDistance is already 5 here and this is 5 *
    /// 0.8 = 4. It is computed once, so changing throwDistance later does not update it.
    /// </summary>
    public static float mustTakeDistance = throwDistance*0.8f;

    /// <summary>
    /// Computed once at type initialization as 5 / 10 = 0.5. Later changes to throwDistance or
    /// throwVelocity leave it unchanged.
    /// </summary>
    public static float flyTime = throwDistance/throwVelocity;

    public static float changeDirectionProbability = 1;

    public static float changeDirDelay = 0.3f;

    public static float moveSpeed = 3;

    public static float lowDamageDist = 1.5f;

    public static float highDamageDist = 0.7f;

    public static int initLife = 2;

    public static int botCount = 5;

    public static float deadTime = 2;

    public static float sitDownTime = 1;

    public static float standUpTime = 1;

    public static float throwDirectionProbability = 1;

    public static float minThrowTime = 0.5f;

    public static float minTakeTime = 2;

    public static float minBotCount = 2;

    public static float maxBotCount = 14;

    public static float canThrowTimeBot = 3f;

    public static float canThrowTimePlayer = 1f;

    public static int barrierCount = 10;

    public static float barrierBetween = 2.5f;

    public static float respawnTime = 2f;

    public static float visibleTime = 10;

    public static float takeBonusRadius = 0.5f;

    public static float boostTime = 5;

    public static float boostMultiplier = 1.5f;

    public CONST()
    {
        // Each new CONST starts with 20 bombs, which lies inside the static
        // minBombCount..maxBombCount range of 10..30.
        bombCount = 20;
    }

    public virtual void Main()
    {
    }
}
