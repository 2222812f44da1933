/*
 * Plays the end credits. The main panel fades in, holds and fades out, then the scroll bar is
 * driven from 0 to 1 over m_CreditsDuration seconds while every label is snapped to pixels each
 * frame. Reaching the end, or skipping by input, fades the music and the scrolling panel and then
 * warps to the menu. A flag keeps that finish sequence from running more than once. A side
 * coroutine moves the last widget after the stretch component has applied its scale.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;

public class Credits : MonoBehaviour
{   
    public UIDraggablePanel m_ScrollablePanel;
    public UIWidget m_LastWidget;

    public AudioSource m_Audio;

    public float m_CreditsDuration = 20f;

    /// <summary>
    /// Set by the first FinishCredits call, so later calls exit at once.
    /// </summary>
    bool m_IsStopping = false;
    /// <summary>
    /// Time of the last key press that did not already count as a skip.
    /// </summary>
    float m_LastInput = 0f;

    protected UILabel[] m_Labels;
    protected UIPanel m_Panel;


    void Awake()
    {     
        m_Panel = GetComponent<UIPanel>();

        m_Labels = m_ScrollablePanel.GetComponentsInChildren<UILabel>();

        m_Panel.alpha = 0.0001f;
        TweenPanelTo(m_Panel, 0f, 0.1f);
    }

    IEnumerator Start()
    {
        // We want to set the position of the end widget which depends on
        // the resizeable
        StartCoroutine(SetupEndOfCredits());

        UIScrollBar scroll_bar = GetComponentInChildren<UIScrollBar>();

        yield return new WaitForSeconds(1.0f);

        // The scroll starts only after the 1 second wait plus the 6 second main panel sequence.
        yield return StartCoroutine(HandleMainPanel());

        float start_time = Time.time;

        while (scroll_bar.scrollValue < 1.0f)
        {
            // The scroll value is elapsed time over duration. With the default 20 seconds it is
            // 0.25 after 5 seconds, and the loop ends once it reaches 1.
            scroll_bar.scrollValue = (Time.time - start_time) / m_CreditsDuration;

            MakePixelPerfect();

            if (InputEvent())
            {
                // This can fire on several frames; FinishCredits ignores every call after the
                // first.
                StartCoroutine(FinishCredits());
            }
            yield return null;
        }

        StartCoroutine(FinishCredits());
    }

    IEnumerator SetupEndOfCredits()
    {
        UIStretch stretch = this.GetComponentInParent<UIStretch>();
        Vector3 orig_scale = stretch.transform.localScale;
        stretch.enabled = true;        
        // Wait one frame so the newly enabled stretch can apply its scale before it is measured.
        yield return null;

        Vector3 actual_scale = stretch.transform.localScale;
        // Ratio of the old to the new vertical scale. For example, 1 over 0.5 gives 2, so on a 720
        // pixel screen the widget moves down 1440 local units.
        float scale_comp = orig_scale.y / actual_scale.y;

        m_LastWidget.transform.localPosition -= scale_comp * Vector3.up * Screen.height;
    }


    IEnumerator FinishCredits()
    {
        if (m_IsStopping)
        {
            yield break;
        }

        m_IsStopping = true;

        StopAudio(1);
        // Music and the scrolling panel both fade over 1 second, and the level loads half a second
        // after they finish.
        TweenPanelTo(m_ScrollablePanel.GetComponent<UIPanel>(), 0, 1f);
        yield return new WaitForSeconds(1.5f);
        LevelLoader.WarpInstant(LevelLoaderData.Levels.MenuStart, false);        
    }

    bool InputEvent()
    {                
        if (!Input.anyKeyDown)
        {
            return false;
        }
        
        // A positive Menu axis skips at once. Any other key must be pressed twice within one
        // second to skip, for example presses at 10.0 and 10.6.
        if (Input.GetAxis("Menu") > 0.0f)
        {
            return true;
        }

        float time = Time.time;

        if (time - m_LastInput < 1.0f)
        {
            return true;
        }

        m_LastInput = time;

        return false;
    }


    IEnumerator HandleMainPanel()
    {
        TweenPanelTo(m_Panel, 1f, 2f);
        // Fade in for 2 seconds, hold for 2, then fade out for 2.
        yield return new WaitForSeconds(4f);
        TweenPanelTo(m_Panel, 0f, 2f);
        yield return new WaitForSeconds(2f);
    }

    void TweenPanelTo(UIPanel inPanel, float inValue, float inDuration)
    {
        TweenParms tween_params = new TweenParms();
        // false makes the value an absolute target rather than an offset.
        tween_params.Prop("alpha", inValue, false);
        HOTween.To(inPanel, inDuration, tween_params);
    }

    void StopAudio(int inDuration)
    {
        TweenParms tween_params = new TweenParms();
        tween_params.Prop("volume", 0);
        HOTween.To(m_Audio, inDuration, tween_params);
    }

    void MakePixelPerfect()
    {
        foreach (UILabel label in m_Labels)
        {
            label.MakePixelPerfect();
        }
    }
}
