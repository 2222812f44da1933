/*
 * Shows a speech line on the HUD as an animated message. The In input starts a coroutine on the
 * shared utility behaviour, which waits for the HUD camera and then converts two screen-relative
 * offsets into world offsets. It adds those offsets to the target widget's world position and
 * passes the looked-up text and both positions to MessageManager. Offsets are fractions of the
 * screen size, so x 0.5 means half the screen width away from the widget.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

[NodeCopyright("Copyright 2011 by Detox Studios LLC")]
[NodePath("!Project-Z/Actions/Messages")]

[NodeAuthor("Detox Studios LLC", "http://www.detoxstudios.com")]
[NodeHelp("http://www.uscript.net/docs/index.php?title=Node_Reference_Guide#Get_Game_Object_Layer")]
[NodeToolTip("Gets the Layer of a GameObject.")]
[FriendlyName("Display Message", "Display Message.")]
public class uScriptAct_DisplayMessage : uScriptLogic
{
    public delegate void uScriptEventHandler(System.Object sender, System.EventArgs args);

    [FriendlyName("Out")]
    public bool Out { get { return true; } }

    [FriendlyName("In")]
    public void In(
        [FriendlyName("Speech ID", "The Speech ID.")]
        string inSpeechID,
        MessageManager.Widget TargetWidget,
        [FriendlyName("Offset Start", "Relative Screen Offset Start")]
        Vector3 RelativeScreenOffsetStart,
        [FriendlyName("Offset Stop", "Relative Screen Offset Stop")]
        Vector3 RelativeScreenOffsetStop,
        float Duration
        ) {
            // The work runs in a coroutine so that it can wait for the HUD camera when the node
            // fires before the camera exists.
            UScriptUtilityBehavior.Get().StartCoroutine(ShowMessage(inSpeechID, TargetWidget, RelativeScreenOffsetStart, RelativeScreenOffsetStop, Duration));
    }

    IEnumerator ShowMessage( 
        string inSpeechID,
        MessageManager.Widget TargetWidget,
        Vector3 RelativeScreenOffsetStart,
        Vector3 RelativeScreenOffsetStop,
        float Duration) 
    {
        while (CameraProfileManager.HUDCameraReady == null) yield return null;

        // The coroutine waits one further frame after the camera is ready, before using it for any
        // conversion.
        yield return null;

        // This is the world position of the screen origin. Subtracting it turns each converted
        // point into an offset that does not depend on where the camera sits. For example, screen
        // width 800 with offset x 0.25 gives screen x 200 before conversion.
        Vector3 world_zero = CameraProfileManager.HUDCamera.ScreenToWorldPoint(Vector3.zero);
        Vector3 world_pos_start = CameraProfileManager.HUDCamera.ScreenToWorldPoint(new Vector3(RelativeScreenOffsetStart.x * Screen.width, RelativeScreenOffsetStart.y * Screen.height, 0f));
        Vector3 world_offset_start = world_pos_start - world_zero;

        Vector3 world_pos_stop = CameraProfileManager.HUDCamera.ScreenToWorldPoint(new Vector3(RelativeScreenOffsetStop.x * Screen.width, RelativeScreenOffsetStop.y * Screen.height, 0f));
        Vector3 world_offset_stop = world_pos_stop - world_zero;

        Vector3 widget_world_pos = MessageManager.GetWidgetLocation(TargetWidget);

        string text = SpeechTable.GetSpeech(inSpeechID);
        // The start and stop positions are the widget position plus each offset. Duration 5 gives
        // a scroll duration of 5 - 2.8 = 2.2.
        MessageManager.AddMessageAnimated(
            text,
            Duration,
            widget_world_pos + world_offset_start,
            1.5f, // Fade in
            widget_world_pos + world_offset_stop,
            0.1f, // Fade out
            Duration - 2.8f, // Scroll duration
            3.0f
        );
    }

}
