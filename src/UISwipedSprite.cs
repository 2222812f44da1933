/*
 * Turns a slider into a swipe control: releasing the thumb snaps the value to 0 below 0.8 and to 1
 * otherwise, and while the thumb is not held a joystick or keyboard axis sets the value each
 * frame. While enabled it starts an animated sprite every 0.15 s that slides to its origin from
 * below while fading in and out, and pulses the thumb with an ever-growing scale tween. Two
 * generation counters stop old coroutines: m_CoroutineID ends the animation and input loops, and
 * m_HideCoroutineID cancels a pending fade-out-and-deactivate when the control is enabled again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class UISwipedSprite : UISlider 
{
    public UISprite[] m_AnimatedSprites;

    public float m_AnimationDuration = 1f;
    protected List<TweenHolder> m_Tweeners;
    protected Tweener m_ScaleTweener;

    /// <summary>
    /// Each increment invalidates loops started with an older value, since they only run while
    /// their captured ID matches.
    /// </summary>
    private int m_CoroutineID;
    private int m_HideCoroutineID;

    public bool IsPressed { get; private set; }

    /// <summary>
    /// Returns angle in degrees
    /// </summary>
    protected float m_AngleDeg = 0;

    protected class TweenHolder
    {
        public Tweener m_Tweener;
        public int m_SpriteIndex;

        public TweenHolder(int inIndex)
        {
            m_SpriteIndex = inIndex;
        }
    }

    protected override void OnPressThumb(GameObject go, bool pressed)
    {
        IsPressed = pressed;
        
        if (pressed)
        {
            UpdateDrag();
        }
        else if (sliderValue < 0.8f)
        {
            sliderValue = 0f;
        }
        else
        {
            sliderValue = 1.0f;
        }
    }

    private void OnEnable()
    {
        IsPressed = false;
        
        base.OnEnable();
        thumb.collider.enabled = true;

        PrepareTweeners();
        StartScale();
        sliderValue = 0f;

        // Bumping the ID before starting ends any loops left from an earlier enable.
        m_CoroutineID++;
        StartCoroutine(AnimateSprites(m_CoroutineID));
        StartCoroutine(HandleJoystickInput(m_CoroutineID));

        // Cancels a HideSprites run started by an earlier disable, so it won't deactivate the
        // object now that it is shown again.
        m_HideCoroutineID++;
    }

    private void OnDisable()
    {
        // Disabling only the component keeps coroutines running, so the fade-out can finish and
        // deactivate the object; when the object is already inactive, nothing is started.
        if (gameObject.activeInHierarchy)
        {
            m_HideCoroutineID++;
            StartCoroutine(HideSprites(m_HideCoroutineID));
            HideThumb();
        }

        IsPressed = false;

        m_CoroutineID++;
    }

    protected IEnumerator AnimateSprites(int inCoroutineID)
    {
        while (m_CoroutineID == inCoroutineID)
        {
            TweenHolder anim = GetFreeAnimator();
            if (anim != null)
            {
                Animate(anim);
            }

            // If every holder is busy, this tick starts nothing and the loop tries again after the
            // wait.
            yield return StartCoroutine(TimeManager.WaitForSecondsWorldCompensated(0.15f));
        }
    }

    private IEnumerator HandleJoystickInput(int inCoroutineID)
    {
        while (m_CoroutineID == inCoroutineID)
        {
            // we update slider from input only if it is not being dragged
            if (IsPressed)
            {
                yield return null;
                continue;
            }

            float val = 0f;
            // m_AngleDeg is compared exactly to -90 and 90 as set by SetAngleInfoDeg; at 90 the
            // horizontal axis is negated, and any other angle uses the vertical axis.
            if (m_AngleDeg == -90)
            {
                val = JoystickManager.GetAxis(JoystickMapping.Axes.MoveLeftRight) + Input.GetAxisRaw("Horizontal");
            }
            else if (m_AngleDeg == 90)
            {
                val = - JoystickManager.GetAxis(JoystickMapping.Axes.MoveLeftRight) - Input.GetAxisRaw("Horizontal");
            }
            else                
            {
                val = JoystickManager.GetAxis(JoystickMapping.Axes.MoveForwardBackward) + Input.GetAxisRaw("Vertical");
            }
            Debug.Log(val);
            // Joystick and keyboard values are summed, then clamped; e.g. 0.95 snaps to 1, while
            // -0.4 gives 0.
            val = Mathf.Clamp01(val);
            if (val > 0.9f)
            {
                val = 1;
            }
            sliderValue = val;

            yield return null;
        }
    }

    protected TweenHolder GetFreeAnimator()
    {
        return m_Tweeners.Find(delegate (TweenHolder t)
        {
            // A holder is free when it was never used or its position tween has finished; returns
            // null when none is free.
            return (t.m_Tweener == null) || (t.m_Tweener.isComplete);
        });
    }

    private IEnumerator HideSprites(int inHideCoroutineID)
    {
        int visibleSpriteCount = 1;

        // Each frame disables sprites whose alpha is under 0.01 and counts the rest; it stops once
        // none are visible or a newer enable changed the ID.
        while ((visibleSpriteCount > 0) &&
               (m_HideCoroutineID == inHideCoroutineID))
        {
            visibleSpriteCount = 0;
            foreach (UISprite s in m_AnimatedSprites)
            {
                if (s.enabled)
                {
                    if (s.color.a < 0.01f)
                    {
                        s.enabled = false;
                    }
                    else
                    {
                        visibleSpriteCount++;
                    }
                }
            }
            yield return null;
        }

        // we need to check if we're still showed
        if (m_HideCoroutineID == inHideCoroutineID)
        {
            StopScale();
            gameObject.SetActive(false);
        }
    }

    protected void Animate(TweenHolder inAnim)
    {
        UISprite s = m_AnimatedSprites[inAnim.m_SpriteIndex];

        s.enabled = true;
        // Starts one sprite height below its origin and moves to local zero over
        // m_AnimationDuration times WorldTimeScale; only this position tween is stored, so it
        // decides when the holder is free again.
        s.transform.localPosition = new Vector3(0, -s.transform.localScale.y, 0);

        TweenParms parms = new TweenParms();
        parms.Prop("localPosition", Vector3.zero, false);
        parms.Ease(EaseType.EaseInOutQuad);
        inAnim.m_Tweener = HOTween.To(s.transform, m_AnimationDuration * TimeManager.WorldTimeScale, parms);

        s.color = new Color(1f, 1f, 1f, 0f);
        parms = new TweenParms();
        parms.Prop("color", Color.white, false);
        parms.Ease(EaseType.EaseInOutQuad);
        // Two yoyo loops of half the duration fade alpha from 0 to 1 and back, ending invisible as
        // the slide ends; e.g. duration 1 gives 0.5 s in and 0.5 s out.
        parms.Loops(2, LoopType.Yoyo);
        HOTween.To(s, 0.5f * m_AnimationDuration * TimeManager.WorldTimeScale, parms);
    }

    private void PrepareTweeners()
    {
        m_Tweeners = new List<TweenHolder>(m_AnimatedSprites.Length);
        for (int i = 0; i < m_AnimatedSprites.Length; ++i)
        {
            m_Tweeners.Add(new TweenHolder(i));
        }
    }

    private void StartScale()
    {
        UISprite icon = thumb.GetComponentInChildren<UISprite>();
        icon.color = Color.white;

        Transform parent = icon.transform.parent;
        // The scale is reset to one before each start so the incremental growth begins fresh.
        parent.localScale = Vector3.one;
        TweenParms parms = new TweenParms();
        parms.Prop("localScale", 1.3f * Vector3.one, false);
        parms.Ease(EaseType.EaseInOutQuad);
        // Incremental loops add 0.3 to the scale every 0.5 s, so the thumb keeps growing until
        // StopScale kills it.
        parms.Loops(-1, LoopType.Incremental);
        m_ScaleTweener = HOTween.To(parent, 0.5f * TimeManager.WorldTimeScale, parms);
    }

    private void HideThumb()
    {
        UISprite icon = thumb.GetComponentInChildren<UISprite>();

        TweenParms parms = new TweenParms();
        float dur = m_AnimationDuration *  TimeManager.WorldTimeScale;
        parms.Prop("color", new Color(1f, 1f, 1f, 0f), false);
        parms.Ease(EaseType.EaseInQuad);
        // The fade to zero alpha starts after one animation duration and lasts one more.
        parms.Delay(dur);
        HOTween.To(icon, dur, parms);
    }

    private void StopScale()
    {
        if (m_ScaleTweener != null)
        {
            m_ScaleTweener.Kill();
        }
    }

    public void SetAngleInfoDeg(float inAngle)
    {
        m_AngleDeg = inAngle;
    }
}
