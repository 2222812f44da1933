/*
 * As soon as the screen starts, marks New Game Plus as available and forces a save. Its three
 * buttons lead to a level warp, a mail link and a web page.
 */
using UnityEngine;
using Holoville.HOTween;

public class Congratulations : MonoBehaviour
{

    void Start()
    {
        NewGamePlus.SetAvailable(true);
        SlotManager.ForceSave();
    }

    void OnContinueClicked()
    {
        LevelLoader.WarpInstant(LevelLoaderData.Levels.PZ_withZAnim1Start, true);
    }

    void OnFeedbackClicked()
    {
        Application.OpenURL("mailto:feedback@studio.example");
    }

    void OnSupportClicked()
    {
        Application.OpenURL("http://www.studio.example/");
    }
}
