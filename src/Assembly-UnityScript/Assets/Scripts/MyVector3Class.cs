/*
 * Tests XZ-plane vector length against a limit using squares; zeroing y alters only the struct
 * copy.
 */
using UnityEngine;

[System.Serializable]
public class MyVector3
{
    public static bool IsMagnitudeLess(Vector3 vec, float mag)
    {
        vec.y = 0;
        // For example, (3, 9, 4) with mag 5 gives 25 < 25, which is false.
        return (Vector3.Dot(vec, vec) < mag*mag);
    }

    public static bool IsMagnitudeMore(Vector3 vec, float mag)
    {
        vec.y = 0;
        return (Vector3.Dot(vec, vec) > mag*mag);
    }
}
