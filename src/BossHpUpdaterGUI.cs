/*
 * Holds the boss bar through a static reference set in Awake, so other code drives it with static
 * calls. The most recent Awake wins, and the bar starts hidden.
 */
using UnityEngine;

public class BossHpUpdaterGUI : MonoBehaviour
{
    public UIFilledSprite m_HPBar;
    public UISprite[] m_HPBorders;
    public UILabel m_NameLabel;

    static BossHpUpdaterGUI m_THIS;

    void Awake()
    {
        m_THIS = this;

        ShowBar(false);
    }

    void OnDestroy()
    {
        // Clear the reference only if this instance is still the registered one, so a newer bar
        // that replaced it stays in place.
        if (m_THIS == this)
            m_THIS = null;
    }

    public static void ShowBar(bool inEnabled)
    {
        // With no bar registered, showing or hiding does nothing.
        if (m_THIS == null)
        {
            return;
        }

        m_THIS.m_HPBar.enabled = inEnabled;
        m_THIS.m_NameLabel.enabled = inEnabled;

        foreach (UISprite sprite in m_THIS.m_HPBorders)
        {
            sprite.enabled = inEnabled;
        }
    }

    public static void SetName(string inName)
    {
        m_THIS.m_NameLabel.text = inName;
    }

    public static void UpdateHP(float inHP)
    {        
        // fillAmount expects a fraction from 0 to 1.
        m_THIS.m_HPBar.fillAmount = inHP;
    }
}
