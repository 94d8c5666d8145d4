using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class load : LoaderBase
{
    private bool _canLoadGame;

    public load()
    {
    }

    public override IEnumerator Start()
    {
        float waitTime = 0.1F;
        // Until LoadGame has stored "yes" under this key, the delay is 5 seconds instead of 0.1.
        if (PlayerPrefs.GetString("of_approval_screen", "no") != "yes") waitTime = 5;
        yield return new WaitForSeconds(waitTime);
        _canLoadGame = true;
    }

    protected override void LoadGame()
    {
        // Calls made before Start's delay finishes do nothing.
        if (!_canLoadGame) return;
        print("load level");
        // Storing "yes" here shortens Start's delay on later runs.
        PlayerPrefs.SetString("of_approval_screen", "yes");
        Application.LoadLevel("game_iPad");
    }

    public virtual void Main()
    {
    }
}
