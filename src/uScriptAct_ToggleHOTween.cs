/*
 * Drives HOTween tweens held by HOTweenComponent targets from a graph. Each input walks every
 * tweener on each target, acts only on tweens whose id equals TweenID, and plays, pauses or flips
 * them. Events fire through coroutines on the shared utility behaviour. Turned On and Turned Off
 * wait for the tween's delay, Finished waits for the tween to complete, and Toggled fires once at
 * the end of Toggle. A target that is not a HOTweenComponent is logged under the parent name from
 * SetParent and skipped.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using Holoville.HOTween.Plugins;
using Holoville.HOTween.Plugins.Core;

[NodeAuthor("Example Node Author", "")]
[NodeToolTip("Toggles the active state of a HOTweenComponent.")]
[NodePath("!Project-Z/Actions/Toggle")]

[FriendlyName("Toggle HOTween", "Toggles HOTween.")]
[NodeCopyright("Copyright 2011 by Detox Studios LLC")]
public class uScriptAct_ToggleHOTween : uScriptLogic
{
	/// <summary>
	/// Set by SetParent and used only to name the owner in error logs.
	/// </summary>
	private GameObject m_Parent = null;

    public bool Out { get { return true; } }

    [FriendlyName("Turned On")]
    public event System.EventHandler OnOut;

    [FriendlyName("Turned Off")]
    public event System.EventHandler OffOut;
	
    [FriendlyName("Toggled")]
    public event System.EventHandler ToggleOut;

    [FriendlyName("Finished")]
    public event System.EventHandler Finished;

    /// <summary>
    /// Nests HOTween's completion wait inside a coroutine so that Finished fires only after the
    /// tween completes. One such wait starts for each tween that is played.
    /// </summary>
    IEnumerator WaitForFinished(Tweener inTweener)
    {
        yield return UScriptUtilityBehavior.Get().StartCoroutine(inTweener.WaitForCompletion());
        if(Finished != null) Finished(this, new System.EventArgs());
    }

    [FriendlyName("Turn On")]
    public void TurnOn( 
        Component[] Target,
        string TweenID,
		bool Reset)
	{
        foreach (Component c in Target)
        {
            HOTweenComponent component = c as HOTweenComponent;
            if (component == null) 
            {
                // This reads m_Parent, so SetParent must have run before an unsuitable target is
                // passed.
                Debug.LogError(m_Parent.name + " has some invalid HOTweens!");
                continue;
            }
            foreach (Tweener tween in component.generatedTweeners)
            {
                if (tween == null) continue;
                // Ids are compared exactly, so an empty TweenID matches only tweens whose id is
                // the empty string.
                if (tween.id != TweenID) continue;

                // Keeps the tween alive after it completes, so it can later be rewound and played
                // again.
                tween.autoKillOnComplete = false;
                MonoBehaviour script = UScriptUtilityBehavior.Get();
                if (Reset)
                {
                    // Restart plays the tween from the beginning, and no Turned On event is
                    // scheduled on this branch.
                    tween.Restart();
                }
                else {
                    //Check if tween is complete and if yes then rewind it
                    if (tween.isComplete) tween.Rewind();
                    // A completed tween is rewound first, so that playing it starts from the
                    // beginning and not from its end state.
                    tween.Play();
                    
                    // Turned On fires after the tween's delay. For example, a delay of 0.5 fires
                    // it half a second after this call.
                    script.StartCoroutine(FireOnEvent(tween.delay));
                }
                script.StartCoroutine(WaitForFinished(tween));
            }
        }
    }

    IEnumerator FireOnEvent(float inAfter)
    {
        yield return new WaitForSeconds(inAfter);
        if (OnOut != null) OnOut(this, new System.EventArgs());
    }

    [FriendlyName("Turn Off")]
    public void TurnOff(
        Component[] Target,
        string TweenID,
		bool Reset)
	{
        foreach (Component c in Target)
        {
            HOTweenComponent component = c as HOTweenComponent;
            if (component == null)
            {
                Debug.LogError(m_Parent.name + " has some invalid HOTweens!");
                continue;
            }
            foreach (Tweener tween in component.generatedTweeners)
            {
                if (tween == null) continue;
                if (tween.id != TweenID) continue;
                // Pause is skipped when the tween is already paused, but Turned Off is still
                // scheduled for every matching tween.
                if (!tween.isPaused) tween.Pause();
                UScriptUtilityBehavior.Get().StartCoroutine(FireOffEvent(tween.delay));
            }
        }
	}


    IEnumerator FireOffEvent(float inAfter)
    {
        yield return new WaitForSeconds(inAfter);
        if (OffOut != null) OffOut(this, new System.EventArgs());
    }

    [FriendlyName("Toggle")]
    public void Toggle(
        [FriendlyName("Target", "The Target HOTweenComponent(s) to toggle state on.")]
        Component[] Target,
        [FriendlyName("Tween ID", "Can be empty.")]
        string TweenID,
        [FriendlyName("Reset", "Reset Tween from the begging while Toggle[ON] is called.")]
        [SocketState(false, false)]
		bool Reset)
	{
        foreach (Component c in Target)
        {
            HOTweenComponent component = c as HOTweenComponent;
            if (component == null)
            {
                Debug.LogError(m_Parent.name + " has some invalid HOTweens!");
                continue;
            }
            foreach (Tweener tween in component.generatedTweeners)
            {
                if (tween == null) continue;
                if (tween.id != TweenID) continue;
                MonoBehaviour script = UScriptUtilityBehavior.Get();
                // A paused tween counts as off and is turned on as TurnOn does; a tween in any
                // other state is paused.
                if (tween.isPaused)
                {
                    tween.autoKillOnComplete = false;
                    if (Reset)
                    {
                        tween.Restart();
                    }
                    else {
                        //Check if tween is complete and if yes then rewind it
                        if (tween.isComplete) tween.Rewind();
                        tween.Play();

                        script.StartCoroutine(FireOnEvent(tween.delay));
                    }
                    script.StartCoroutine(WaitForFinished(tween));
                }
                else {
                    tween.Pause();
                    script.StartCoroutine(FireOffEvent(tween.delay));
                }
            }
        }
		// Toggled fires once per call, after all targets are handled, however many tweens matched.
		if(ToggleOut != null) ToggleOut(this, new System.EventArgs());
	}

    /// <summary>
    /// Receives the owning GameObject so that the error logs can name it.
    /// </summary>
    public override void SetParent(GameObject parent) 
    { 
        m_Parent = parent; 
    }
}
