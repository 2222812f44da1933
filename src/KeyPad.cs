/*
 * Runs a numeric keypad mini-game: number buttons append their values to a dial string of at most
 * six characters, and an exact match with m_TheNumber plays the success sound and raises OnSuccess
 * after that clip's length. The exit button clears the dial and raises OnFailed after a 0.5 s
 * world-compensated wait, while the clear button only empties the dial. m_Blocking is shared by
 * all three handlers and shuts input after a success or exit until ResetDial runs again.
 * SetParameter supplies the code and hacked flag, but the hacked label only reflects them once
 * StartMiniGame runs afterwards.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class KeyPad : MiniGameBase
{
    #region public fields

    public UISprite m_Exit;
    public UISprite m_Clear;
    public UILabel m_Dial;
    public UILabel m_HackedNumber;
    public NumberHolder[] m_Numbers;
    public AudioClip m_ButtonSound;
    public AudioClip m_SuccesSound;
    /// <summary>
    /// Compared as a whole string against the typed digits; SetParameter overwrites it.
    /// </summary>
    public string m_TheNumber = "123456";
    /// <summary>
    /// When true, HandleHacked shows m_TheNumber on m_HackedNumber; Awake resets it to false and
    /// SetParameter sets it.
    /// </summary>
    public bool m_Hacked = false;

    #endregion

    #region IMiniGame

    public override event IMiniGameDelegates.OnClosedDelegate OnClosed;
    public override event IMiniGameDelegates.OnSuccessDelegate OnSuccess;
    public override event IMiniGameDelegates.OnFailedDelegate OnFailed;

    #endregion //IMiniGame

    #region Unity Messages

    private void OnEnable()
    {
    }
    private void OnDisable()
    {
        // Raised on every disable of this component, so listeners hear a close whether or not a
        // success or failure was sent before it.
        if (OnClosed != null)
        {
            OnClosed();
        }
    }

    /// <summary>
    /// Pairs a button object with the value it appends; Sprite, OriginalScale and Tweeners are
    /// filled at Awake and are what TweenButton animates. The exit and clear holders use the same
    /// type with m_Value left at 0 and are not in m_Numbers.
    /// </summary>
    [System.Serializable]
    public class NumberHolder
    {
        public GameObject m_Number;
        public int m_Value;

        public UISprite Sprite { get; set; }
        public Vector3 OriginalScale { get; set; }
        public List<Tweener> Tweeners { get; set; }
    }

    protected NumberHolder m_ExitHolder = new NumberHolder();
    protected NumberHolder m_ClearHolder = new NumberHolder();

    /// <summary>
    /// True while a success or exit is pending; every button handler returns early while it is set,
    /// and only ResetDial clears it.
    /// </summary>
    protected bool m_Blocking;

    protected string m_CurrentValue = string.Empty;

    #region Private Methods

    #region UnityMessages

    /// <summary>
    /// FindAllSprites and EnableUIStretch must run before any press, because TweenButton needs each
    /// holder's Tweeners list and OriginalScale.
    /// </summary>
    private void Awake()
    {
        m_Hacked = false;
        FindAllSprites();
        EnableUIStretch();
        ResetDial();
        HandleHacked();
    }

    #endregion //UnityMessages

    #region IMiniGame
    public override void StartMiniGame()
    {
        ResetDial();
        HandleHacked();
    }

    public override void StopMiniGame()
    {
    }

    public override int GetMoneyReward()
    {
        return 0;
    }

    public override void SetParameter(string inParameter)
    {
        // parameteres format: Number|Hacked
        
        string[] parameters = inParameter.Split('|');
        // A string without exactly one '|' is logged and ignored, so the previous code and hacked
        // flag stay in place.
        if (parameters.Length != 2)
        {
            Debug.LogError("Invalid prameter: " + inParameter);
            return;
        }

        // Example: "4711|true" sets the code to "4711" and m_Hacked to true; an unparsable second
        // part leaves m_Hacked false, since TryParse writes false on failure.
        m_TheNumber = parameters[0];
        m_Hacked = false;
        bool.TryParse(parameters[1], out m_Hacked);
    }
    #endregion //IMiniGame



    /// <summary>
    /// Besides turning on every UIStretch under the parent, builds the exit and clear holders so
    /// TweenButton can animate them directly, as FindButton cannot find them.
    /// </summary>
    private void EnableUIStretch()
    {
        UIStretch[] stretches = transform.parent.GetComponentsInChildren<UIStretch>();
        foreach (UIStretch item in stretches)
        {
            item.enabled = true;
        }

        m_ExitHolder.m_Number = m_Exit.gameObject;
        m_ExitHolder.Sprite = m_Exit;
        m_ExitHolder.OriginalScale = m_Exit.transform.localScale;
        m_ExitHolder.Tweeners = new List<Tweener>();

        m_ClearHolder.m_Number = m_Clear.gameObject;
        m_ClearHolder.Sprite = m_Clear;
        m_ClearHolder.OriginalScale = m_Clear.transform.localScale;
        m_ClearHolder.Tweeners = new List<Tweener>();
    }

    private void FindAllSprites()
    {
        foreach (NumberHolder item in m_Numbers)
        {
            item.Sprite = item.m_Number.GetComponentInChildren<UISprite>();
            item.Tweeners = new List<Tweener>();
            item.OriginalScale = item.m_Number.transform.localScale;
        }
    }

    #region Button Clicked

    /// <summary>
    /// Handler for number buttons: the tween and click sound still play when the dial is full, but
    /// PutNumberToDial then appends nothing.
    /// </summary>
    private void ButtonPressed(GameObject inSender)
    {
        if (m_Blocking)
        {
            return;
        }

        TweenButton(inSender, Color.green);

        PutNumberToDial(inSender);

        AudioSource.PlayClipAtPoint(m_ButtonSound, Vector3.zero);
    }

    private void PutNumberToDial(GameObject inSender)
    {
        // Caps the dial at six characters; e.g. after "12345" one more press of 6 gives "123456",
        // which with the default code triggers SuccessDial.
        if (m_CurrentValue.Length >= 6)
        {
            return;
        }

        NumberHolder holder = FindButton(inSender);
        if (holder == null)
        {
            return;
        }

        // A multi-digit m_Value appends several characters at once, so one press from five
        // characters can pass six, e.g. "12345" plus 10 gives "1234510".
        m_CurrentValue += holder.m_Value.ToString();
        m_Dial.text = m_CurrentValue;

        if (m_CurrentValue == m_TheNumber)
        {
            SuccessDial();
        }
    }

    private void ButtonClosePressed(GameObject inSender)
    {
        if (m_Blocking)
        {
            return;
        }

        TweenButton(m_ExitHolder, Color.green);

        // ResetDial also clears m_Blocking, so blocking must be set after this call for input to
        // stay shut during the failure delay.
        ResetDial();

        AudioSource.PlayClipAtPoint(m_ButtonSound, Vector3.zero);

        // send failed
        m_Blocking = true;
        StartCoroutine(SendFailedMessage(0.5f));
    }

    private void ButtonClearPressed(GameObject inSender)
    {
        if (m_Blocking)
        {
            return;
        }

        TweenButton(m_ClearHolder, Color.green);

        ResetDial();

        AudioSource.PlayClipAtPoint(m_ButtonSound, Vector3.zero);
    }

    private NumberHolder FindButton(GameObject inSender)
    {
        foreach (NumberHolder item in m_Numbers)
        {
            if (item.m_Number == inSender)
            {
                return item;
            }
        }

        return null;
    }

    private void TweenButton(GameObject inSender, Color inColor)
    {
        NumberHolder holder = FindButton(inSender);
        if (holder == null)
        {
            return;
        }

        TweenButton(holder, inColor);
    }

    /// <summary>
    /// Kills the previous tweens so repeated presses don't fight over the same properties, then
    /// grows the scale to 1.2 times the stored original and back while the sprite colour flashes to
    /// inColor and back to white. Each phase lasts 0.1 s times TimeManager.WorldTimeScale, and the
    /// return phases are delayed by the same amount.
    /// </summary>
    private void TweenButton(NumberHolder inMH, Color inColor)
    {
        inMH.Tweeners.ForEach(delegate(Tweener t) { if (t != null) { t.Kill(); } });
        inMH.Tweeners.Clear();

        // first grow
        TweenParms parms = new TweenParms();
        parms.Prop("localScale", 1.2f * inMH.OriginalScale, false);
        parms.Ease(EaseType.EaseOutCirc);
        inMH.Tweeners.Add(HOTween.To(inMH.m_Number.transform, 0.1f * TimeManager.WorldTimeScale, parms));

        // then shrink
        parms = new TweenParms();
        parms.Prop("localScale", inMH.OriginalScale, false);
        parms.Ease(EaseType.EaseOutCirc);
        parms.Delay(0.1f * TimeManager.WorldTimeScale);
        inMH.Tweeners.Add(HOTween.To(inMH.m_Number.transform, 0.1f * TimeManager.WorldTimeScale, parms));

        parms = new TweenParms();
        parms.Prop("color", inColor, false);
        parms.Ease(EaseType.EaseOutCirc);
        inMH.Tweeners.Add(HOTween.To(inMH.Sprite, 0.1f * TimeManager.WorldTimeScale, parms));

        parms = new TweenParms();
        parms.Prop("color", Color.white, false);
        parms.Ease(EaseType.EaseOutCirc);
        parms.Delay(0.1f * TimeManager.WorldTimeScale);
        inMH.Tweeners.Add(HOTween.To(inMH.Sprite, 0.1f * TimeManager.WorldTimeScale, parms));
    }
    
    #endregion //Button Clicked

    /// <summary>
    /// Clears the typed digits and reopens input; used by Awake, StartMiniGame and the exit and
    /// clear buttons.
    /// </summary>
    private void ResetDial()
    {
        m_CurrentValue = string.Empty;
        m_Dial.text = string.Empty;
        m_Blocking = false;
    }

    private void SuccessDial()
    {
        AudioSource.PlayClipAtPoint(m_SuccesSound, Vector3.zero);
        // [00FF00] is NGUI colour markup that draws the matched code in green.
        m_Dial.text = "[00FF00]" + m_CurrentValue;
        
        // send success
        m_Blocking = true;
        // Success is reported only after the success clip has had its full length to play.
        StartCoroutine(SendSuccesMessage(m_SuccesSound.length));
    }

    private IEnumerator SendSuccesMessage(float inAfter)
    {
        yield return StartCoroutine(TimeManager.WaitForSecondsWorldCompensated(inAfter));

        if (OnSuccess != null)
        {
            OnSuccess(GetMoneyReward());
        }
    }

    private IEnumerator SendFailedMessage(float inAfter)
    {
        yield return StartCoroutine(TimeManager.WaitForSecondsWorldCompensated(inAfter));

        if (OnFailed != null)
        {
            OnFailed();
        }
    }

    private void HandleHacked()
    {
        // The text is always rebuilt from the current code, but the label only shows when hacked;
        // the code is drawn red with NGUI colour markup.
        m_HackedNumber.enabled = m_Hacked;
        m_HackedNumber.text = "Hacked\nNumber:\n[FF0000]" + m_TheNumber;
    }

    #endregion //Private Methods

    #endregion //Unity Messages
}
