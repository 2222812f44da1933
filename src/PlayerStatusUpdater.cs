/*
 * Drives the HUD health bar and two hazard icons. While enabled it listens to
 * PlayerStatus.OnHPChanged and lights the share of m_HPBarFilled segments that matches the HP
 * ratio. Static methods reach the last awakened instance through m_THIS and do nothing when there
 * is none. Both hazard icons share one flash tween in m_Tweener, so showing one icon hides the
 * other, and HideAllIcons fades out whichever is flashing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;


public class PlayerStatusUpdater : MonoBehaviour
{
    public UISprite[] m_HPBarFilled;
    public UISprite m_BioHazard;
    public UISprite m_Radiation;

    protected int m_Count;

    protected Tweener m_Tweener = null;

    protected Color m_BioHazardColor;
    protected Color m_RadiationColor;

    private void Awake()
    {
        m_Count = m_HPBarFilled.Length;

        m_BioHazard.enabled = false;
        m_Radiation.enabled = false;

        // Inspector colours are cached here because FlashTween overwrites the sprite colours; the
        // cached values stay the fade targets.
        m_BioHazardColor = m_BioHazard.color;
        m_RadiationColor = m_Radiation.color;

        m_THIS = this;
    }

    private void OnDestroy()
    {
        m_THIS = null;
    }

    private void OnEnable()
    {
        PlayerStatus.OnHPChanged += OnHPChanged;
    }

    private void OnDisable()
    {
        PlayerStatus.OnHPChanged -= OnHPChanged;
    }

    private void OnHPChanged(float inActHP, float inMaxHP)
    {
        // Example with 10 segments: HP 57 of 100 gives 5.7, rounded to 6 lit segments; HP 3 of 100
        // rounds to 0, but segment 0 stays lit while any HP remains.
        float perc = inActHP / inMaxHP;
        int filled = Mathf.RoundToInt(m_Count * perc);
        for (int i = 0; i < m_Count; ++i)
        {
            bool enable = (i < filled) || (i == 0 && perc > 0);
            UISprite sprite = m_HPBarFilled[i];
            // Writes enabled only when it actually changes.
            if (sprite.enabled != enable)
            {
                sprite.enabled = enable;
            }
        }
    }

    private static PlayerStatusUpdater m_THIS;
    
    public static void ShowBioHazard()
    {
        if (m_THIS == null)
        {
            return;
        }

        m_THIS.ShowBioHazardInternal();
    }

    public static void ShowRadiation()
    {
        if (m_THIS == null)
        {
            return;
        }

        m_THIS.ShowRadiationInternal();
    }

    public static void HideAllIcons()
    {
        if (m_THIS == null)
        {
            return;
        }

        m_THIS.HideAllIconsInternal();
    }

    private void ShowBioHazardInternal()
    {
        m_Tweener = FlashTween(m_BioHazard, m_BioHazardColor, 0.5f);
    }

    private void ShowRadiationInternal()
    {
        m_Tweener = FlashTween(m_Radiation, m_RadiationColor, 0.5f);
    }

    private void HideAllIconsInternal()
    {
        // With no flash running, both icons are switched off at once; otherwise the flash is
        // killed and both icons fade to zero alpha over 0.5 s before being disabled.
        if (m_Tweener == null ||
            m_Tweener.isComplete)
        {
            m_BioHazard.enabled = false;
            m_Radiation.enabled = false;
            return;
        }

        m_Tweener.Kill();

        float dur = 0.5f;
        TweenToZero(m_BioHazard, m_BioHazardColor, dur);
        TweenToZero(m_Radiation, m_RadiationColor, dur);
        StartCoroutine(DisableSpritesDelayed(dur));
    }

    private IEnumerator DisableSpritesDelayed(float dur)
    {
        yield return new WaitForSeconds(dur);

        m_BioHazard.enabled = false;
        m_Radiation.enabled = false;
    }

    /// <summary>
    /// Keeps the colour of inColor and targets only alpha 0; callers here do not keep the returned
    /// tweener.
    /// </summary>
    private Tweener TweenToZero(UISprite inSprite, Color inColor, float inDuration)
    {
        inColor.a = 0;

        TweenParms parms = new TweenParms();
        parms.Prop("color", inColor, false);
        parms.Ease(EaseType.EaseInQuad);
        return HOTween.To(inSprite, inDuration, parms);
    }

    private Tweener FlashTween(UISprite inSprite, Color inColor, float inFreq)
    {
        // Fades in from alpha 0 to the full colour over inFreq, then after 0.5 s pulses between
        // 0.5 alpha and full, endlessly. A pending hide and the previous icon's flash are cancelled.
        StopAllCoroutines();
        if (m_Tweener != null)
            m_Tweener.Kill();
        m_BioHazard.enabled = m_Radiation.enabled = false;
        Color color = inColor;
        color.a = 0;
        inSprite.color = color;
        inSprite.enabled = true;

        TweenParms parms = new TweenParms();
        parms.Prop("color", inColor, false);
        parms.Ease(EaseType.EaseInQuad);
        HOTween.To(inSprite, inFreq, parms);

        color.a = 0.5f;
        parms.Prop("color", color, false);
        parms.Loops(-1, LoopType.Yoyo);
        parms.Delay(0.5f);

        return HOTween.To(inSprite, inFreq / 2.0f, parms);
    }
}
