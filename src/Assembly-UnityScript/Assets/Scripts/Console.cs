/*
 * Provides an on-screen message log and a frames-per-second readout, all kept in static fields
 * shared by every instance. AddMessage appends a time-stamped line, echoes it to the Unity log and
 * scrolls to the newest lines. OnGUI draws a toggle and, while it is on, a window of up to
 * STRING_COUNT lines with a scrollbar. Update averages the frame rate over each updateInterval.
 * OpenConsole and CloseConsole only set the same flag the toggle edits.
 */
using UnityEngine;

[System.Serializable]
public class Console : MonoBehaviour
{
    private static bool openConsoleFlag;
    public float updateInterval;
    /// <summary>
    /// Sums the per-frame rates until the interval runs out; Update then divides it by frames.
    /// </summary>
    private static float accum;
    private static int frames;
    private static float timeleft;
    private static float FPS;

    public Console()
    {
        updateInterval = 0.5f;
    }

    public static void OpenConsole()
    {
        openConsoleFlag = true;
    }

    public static void CloseConsole()
    {
        openConsoleFlag = false;
    }

    private static int STRING_COUNT = 22;

    private static int STRING_WIDTH = 430;

    private static int STRING_HEIGHT = 13;

    private static UnityScript.Lang.Array consoleContent = new UnityScript.Lang.Array();

    /// <summary>
    /// Index of the first visible line in consoleContent. AddMessage and the scrollbar both write
    /// it.
    /// </summary>
    private static int startNumber;

    public static void AddMessage(string msg)
    {
        // Time.fixedTime formatted with four integer digits and two decimals; for example 12.5
        // becomes "0012.50".
        var timeStr = Time.fixedTime.ToString("0000.00");
        consoleContent.Add(timeStr + " > " + msg);
        print("CONSOLE(" + timeStr + "): > " + msg);
        // Scrolls to the tail so the newest lines show. For example, 30 messages with 22 visible
        // lines gives startNumber 8, which shows messages 8..29; with fewer messages than lines it
        // stays 0.
        startNumber =
            Mathf.Max(0,
                      consoleContent.length -
                      STRING_COUNT);
    }

    public virtual void OnGUI()
    {
        openConsoleFlag =
            GUI.Toggle(new Rect(10, 3, 150, 20), openConsoleFlag,
                       " CONSOLE (FPS: " + FPS.ToString("##0.00") + ")");
        if (!openConsoleFlag) return;
        int i = 0;
        while (i < STRING_COUNT)
        {
            if (i + startNumber >= consoleContent.length)
                break;
            string str = (string) consoleContent[i + startNumber];
            // Each line is drawn twice: half-transparent black one pixel right and down, then
            // half-transparent white on top, which gives a drop shadow.
            GUI.contentColor = new Color(0, 0, 0, 0.5f);
            GUI.Label(new Rect(31, STRING_HEIGHT*i + 23, STRING_WIDTH, 20), str);
            GUI.contentColor = new Color(1, 1, 1, 0.5f);
            GUI.Label(new Rect(30, STRING_HEIGHT*i + 22, STRING_WIDTH, 20), str);
            i++;
        }
        // The scrollbar appears only once the lines no longer fit. Its thumb covers STRING_COUNT
        // of the 0..length range, and the float result is truncated to a line index.
        if (consoleContent.length > STRING_COUNT)
            startNumber = (int)GUI.VerticalScrollbar(new Rect(10, 25, 20, STRING_COUNT*STRING_HEIGHT), startNumber,
                                                     STRING_COUNT, 0,
                                                     consoleContent.length);
    }

    public virtual void Start()
    {
        timeleft = updateInterval;
    }

    public virtual void Update()
    {
        timeleft -= Time.deltaTime;
        // timeScale / deltaTime is this frame's rate scaled by time scale; a 0.02 s frame at scale
        // 1 adds 50.
        accum += Time.timeScale/Time.deltaTime;
        ++frames;
        // Fires at zero or below. For example, 25 frames summing 1250 yields FPS 50, and then the
        // counters restart.
        if (!(timeleft > 0))
        {
            FPS = accum/frames;
            timeleft = updateInterval;
            accum = 0;
            frames = 0;
        }
    }

    public virtual void Main()
    {
    }
}
