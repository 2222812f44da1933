/*
 * Shows one conversation page as a mini-game: SetParameter fills sender, recipient and message
 * labels from SpeechTable entries sharing one base key, and fills a crypted section only when a
 * ".K" entry exists. The exit button is the only input; it plays a press tween and sound, blocks
 * further presses and raises OnFailed after a 0.5 s world-compensated wait. StartMiniGame reopens
 * input by clearing m_Blocking, and every disable of the component raises OnClosed.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class Tablet : MiniGameBase
{
    #region public fields

    public UILabel m_LabelFrom;
    public UILabel m_LabelTo;
    public UILabel m_TextFrom;
    public UILabel m_TextTo;
    public UILabel m_TextMessage;
    public UILabel m_TextCryptedLabel;
    public UILabel m_TextCryptedMessage;
    public AudioClip m_ButtonSound;

    /// <summary>
    /// Assigned in the inspector; PrepareTweeners fills its runtime properties in Awake.
    /// </summary>
    public ButtonHolder m_ExitButton;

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
        if (OnClosed != null)
        {
            OnClosed();
        }
    }

    /// <summary>
    /// m_Sprite must carry the UISprite itself, since PrepareTweeners uses GetComponent, which does
    /// not search children.
    /// </summary>
    [System.Serializable]
    public class ButtonHolder
    {
        public GameObject m_Sprite;

        public UISprite Sprite { get; set; }
        public Vector3 OriginalScale { get; set; }
        public List<Tweener> Tweeners { get; set; }
    }

    /// <summary>
    /// True from an exit press until StartMiniGame, so repeated exit presses during the failure
    /// delay are ignored.
    /// </summary>
    protected bool m_Blocking;

    #region Private Methods

    #region UnityMessages

    /// <summary>
    /// PrepareTweeners must run before any exit press, because TweenButton uses the Tweeners list
    /// it creates.
    /// </summary>
    private void Awake()
    {
        EnableUIStretch();
        PrepareTweeners();
    }

    #endregion //UnityMessages

    #region IMiniGame
    public override void StartMiniGame()
    {
        m_Blocking = false;
    }

    public override void StopMiniGame()
    {
    }

    public override int GetMoneyReward()
    {
        return 0;
    }

    private void PrepareTweeners()
    {
        m_ExitButton.Tweeners = new List<Tweener>();
        m_ExitButton.Sprite = m_ExitButton.m_Sprite.GetComponent<UISprite>();
        m_ExitButton.OriginalScale = m_ExitButton.m_Sprite.transform.localScale;
    }

    /// <summary>
    /// This function takes chat localization base name as it is in csv file except of the postfix
    /// ".[LETTER]" (where letter is one of 'A', 'B', 'C', 'K'). It is because we want to represent one
    /// conversation on one page.
    /// </summary>
    /// <param name="inParameter"></param>
    public override void SetParameter(string inParameter)
    {
        // Example: a base key X reads X.A, X.B and X.C for sender, recipient and message, and X.K
        // for the crypted text; the headings come from fixed keys.
        m_LabelFrom.text = SpeechTable.GetSpeech("PAD00_000.M");
        m_LabelTo.text = SpeechTable.GetSpeech("PAD00_000.T");

        string from = SpeechTable.GetSpeech(inParameter + ".A");
        string to = SpeechTable.GetSpeech(inParameter + ".B");
        string message = SpeechTable.GetSpeech(inParameter + ".C");

        // Both crypted texts default to empty, so a page without a .K entry clears text left by an
        // earlier page.
        string labelCrypted = string.Empty;
        string messageCrypted = string.Empty;

        string keyToFind = inParameter + ".K";
        if (SpeechTable.HasSpeech(keyToFind))
        {
            labelCrypted = SpeechTable.GetSpeech("PAD00_000.E");
            messageCrypted = SpeechTable.GetSpeech(keyToFind);
        }

        m_TextFrom.text = from;
        m_TextTo.text = to;
        m_TextMessage.text = message;
        m_TextCryptedLabel.text = labelCrypted;
        m_TextCryptedMessage.text = messageCrypted;
    }
    #endregion //IMiniGame

    private void EnableUIStretch()
    {
        UIStretch[] stretches = transform.parent.GetComponentsInChildren<UIStretch>();
        foreach (UIStretch item in stretches)
        {
            item.enabled = true;
        }
    }


    /// <summary>
    /// Nothing in this class except StartMiniGame clears m_Blocking, so after one exit press the
    /// button stays dead until the mini-game is started again.
    /// </summary>
    private void ButtonClosePressed(GameObject inSender)
    {
        if (m_Blocking)
        {
            return;
        }

        TweenButton(m_ExitButton, Color.green);

        AudioSource.PlayClipAtPoint(m_ButtonSound, Vector3.zero);

        // send failed
        m_Blocking = true;
        StartCoroutine(SendFailedMessage(0.5f));
    }

    /// <summary>
    /// Kills the previous press tweens, then grows to 1.2 times the original scale and back while
    /// flashing the sprite to inColor and back to white; each step lasts 0.1 s times
    /// TimeManager.WorldTimeScale, and the return steps are delayed by that amount.
    /// </summary>
    private void TweenButton(ButtonHolder inMH, Color inColor)
    {
        inMH.Tweeners.ForEach(delegate(Tweener t) { if (t != null) { t.Kill(); } });
        inMH.Tweeners.Clear();

        // first grow
        TweenParms parms = new TweenParms();
        parms.Prop("localScale", 1.2f * inMH.OriginalScale, false);
        parms.Ease(EaseType.EaseOutCirc);
        inMH.Tweeners.Add(HOTween.To(inMH.Sprite.transform, 0.1f * TimeManager.WorldTimeScale, parms));

        // then shrink
        parms = new TweenParms();
        parms.Prop("localScale", inMH.OriginalScale, false);
        parms.Ease(EaseType.EaseOutCirc);
        parms.Delay(0.1f * TimeManager.WorldTimeScale);
        inMH.Tweeners.Add(HOTween.To(inMH.Sprite.transform, 0.1f * TimeManager.WorldTimeScale, parms));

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
    
    private IEnumerator SendFailedMessage(float inAfter)
    {
        yield return StartCoroutine(TimeManager.WaitForSecondsWorldCompensated(inAfter));

        if (OnFailed != null)
        {
            OnFailed();
        }
    }

    #endregion //Private Methods

    #endregion //Unity Messages
}
