/*
 * Drives the crosshair HUD from player weapon events. Four arm sprites spread apart with the
 * weapon's imprecision, while the paralyzer replaces them with one of two status icons. Each event
 * handler updates the cached weapon, zoom, can-hit or imprecision state and then calls UpdateHud,
 * which chooses the paralyzer layout or the default one. Subscriptions exist only while the
 * component is enabled. Disabling ends with an UpdateHud call that hides everything, because the
 * component no longer counts as active.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class CrossUpdater : MonoBehaviour
{
    public UISprite m_CrossLeft;
    public UISprite m_CrossRight;
    public UISprite m_CrossUp;
    public UISprite m_CrossDown;

    public UISprite m_ParalyzerDisabled;
    public UISprite m_ParalyzerEnabled;

    Transform m_TRLeft;
    Transform m_TRRight;
    Transform m_TRUp;
    Transform m_TRDown;

    bool m_IsZoomed = false;
    WeaponDefs.WeaponID m_CurrentWeapon;
    bool m_CanUseWeapon = true;

    /// <summary>
    /// A negative value means no spread is known, and the default crosshair stays hidden. OnEnable
    /// resets it, so the arms appear only after the next imprecision event.
    /// </summary>
    float m_Imprecission = -1f;

    /// <summary>
    /// Used as the screen height until Start reads the real one, so any spread computed before then
    /// uses 100.
    /// </summary>
    float m_ScreenMul = 100f;

    IEnumerator Start()
    {
        while (CameraProfileManager.HUDCameraReady == null)
        {
            yield return null;
        }

        // We wait one frame because UIRoot.cs calculates the real pixel resolution in the Start() function.
        // This can cause problems, especially with the crosshair.
        yield return null;

        m_ScreenMul = Screen.height;
    }

    void OnEnable()
    {
        m_TRLeft = m_CrossLeft.transform;
        m_TRRight = m_CrossRight.transform;
        m_TRUp = m_CrossUp.transform;
        m_TRDown = m_CrossDown.transform;
        m_Imprecission = -1f;

        // Read the current state so the HUD is correct before any event arrives.
        m_CurrentWeapon = PlayerStatus.Inventory.CurrentWeapon;
        m_CanUseWeapon = PlayerStatus.Inventory.CurrentWeaponCanHit;
        m_IsZoomed = PlayerStatus.Inventory.CurrentWeaponZoomed;

        UpdateHud();

        PlayerStatus.OnWeaponImprecisionChanged += ImprecisionChanged;
        PlayerStatus.Inventory.OnCurrentWeaponChanged += WeaponChanged;
        PlayerStatus.Inventory.OnCurrentWeaponCanHit += CanHitChanged;
        PlayerStatus.Inventory.OnCurrentWeaponZoomChanged += ZoomChanged;
    }

    void OnDisable()
    {
        PlayerStatus.OnWeaponImprecisionChanged -= ImprecisionChanged;

        if (PlayerStatus.Inventory != null)
        {
            PlayerStatus.Inventory.OnCurrentWeaponChanged -= WeaponChanged;
            PlayerStatus.Inventory.OnCurrentWeaponCanHit -= CanHitChanged;
            PlayerStatus.Inventory.OnCurrentWeaponZoomChanged -= ZoomChanged;
        }

        // Here either enabled or activeInHierarchy is false, so UpdateHud switches every sprite
        // off.
        UpdateHud();
    }

    void WeaponChanged(WeaponDefs.WeaponID inWID)
    {
        // The new weapon is treated as unable to hit until a CanHitChanged event reports
        // otherwise.
        m_CanUseWeapon = false;
        m_CurrentWeapon = inWID;

        UpdateHud();
    }

    void CanHitChanged(WeaponDefs.WeaponID inWID, bool inCanHit)
    {
        m_CanUseWeapon = inCanHit;
        m_CurrentWeapon = inWID;

        UpdateHud();
    }

    void ZoomChanged(WeaponDefs.WeaponID inWID, bool inIsZoomed)
    {        
        m_CurrentWeapon = inWID;
        m_IsZoomed = inIsZoomed;

        UpdateHud();
    }

    void ImprecisionChanged(float inImprecision)
    {        
        m_Imprecission = inImprecision;

        // Update visibility before the early return, so a negative value still hides the arms.
        UpdateHud();

        if (inImprecision < 0f)
        {
            return;
        }

        // The spread angle is in degrees.
        float imprecision_tan = Mathf.Tan(inImprecision / 180 * Mathf.PI);
        // The arm offset grows with the tangent of the spread and shrinks as the field of view
        // widens. At 2 degrees, a 720 pixel height and a 60 degree field of view, it is
        // 150*720*0.0349/60, about 62.9 units.
        float x = 150 * m_ScreenMul * imprecision_tan / CameraProfileManager.PlayerCamera.fieldOfView;

        // The arms sit symmetrically, x units from the centre along each axis.
        m_TRLeft.localPosition = -x * Vector3.right;
        m_TRRight.localPosition = +x * Vector3.right;
        m_TRUp.localPosition = +x * Vector3.up;
        m_TRDown.localPosition = -x * Vector3.up;
    }

    void UpdateHud()
    {
        switch (m_CurrentWeapon)
        {
            case WeaponDefs.WeaponID.Paralyzer: UpdateHudParalyzer(); break;
            default: UpdateHudDefault(); break;
        }
    }

    void UpdateHudDefault()
    {
        // The arms show only with a known spread, no zoom, an active component and a weapon other
        // than the chainsaw.
        bool normal_hud = m_Imprecission >= 0f && !m_IsZoomed && enabled && gameObject.activeInHierarchy;
        normal_hud &= m_CurrentWeapon != WeaponDefs.WeaponID.ChainSaw;

        // These checks use Unity's object truth test, so unassigned or destroyed sprites are
        // skipped.
        if (m_CrossLeft)
        {
            m_CrossLeft.enabled = normal_hud;
        }

        if (m_CrossRight)
        {
            m_CrossRight.enabled = normal_hud;
        }

        if (m_CrossUp)
        {
            m_CrossUp.enabled = normal_hud;
        }

        if (m_CrossDown)
        {
            m_CrossDown.enabled = normal_hud;
        }

        // In this layout the paralyzer icons are always hidden.
        if (m_ParalyzerDisabled)
        {
            m_ParalyzerDisabled.enabled = false;
        }

        if (m_ParalyzerEnabled)
        {
            m_ParalyzerEnabled.enabled = false;
        }
    }

    void UpdateHudParalyzer()
    {
        // While the component is active, exactly one icon shows, chosen by whether the weapon can
        // hit. When it is inactive, both icons are off.
        bool hud_disabled = !m_CanUseWeapon && enabled && gameObject.activeInHierarchy;
        bool hud_enabled = m_CanUseWeapon && enabled && gameObject.activeInHierarchy;

        if (m_CrossLeft)
        {
            m_CrossLeft.enabled = false;
        }

        if (m_CrossRight)
        {
            m_CrossRight.enabled = false;
        }

        if (m_CrossUp)
        {
            m_CrossUp.enabled = false;
        }

        if (m_CrossDown)
        {
            m_CrossDown.enabled = false;
        }

        if (m_ParalyzerDisabled)
        {
            m_ParalyzerDisabled.enabled = hud_disabled;
        }

        if (m_ParalyzerEnabled)
        {
            m_ParalyzerEnabled.enabled = hud_enabled;
        }
    }
}
