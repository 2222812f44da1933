/*
 * Supplies four edge sprites to GUISpriteManager. They start hidden, are registered with their
 * Position while the component is enabled, and are unregistered together and hidden again when it
 * is disabled.
 */
using UnityEngine;

public class CornerHitSprites : MonoBehaviour
{
    /// <summary>
    /// Matches the four Position values, which run from 0 to 3.
    /// </summary>
    public static readonly int POSITION_COUNT = 4;

    public enum Position
    {
        Left = 0,
        Right,
        Top,
        Bottom,
    }

    public UISprite m_Left;
    public UISprite m_Right;
    public UISprite m_Top;
    public UISprite m_Bottom;

    void Awake()
    {
        // All four start hidden.
        m_Left.enabled = false;
        m_Right.enabled = false;
        m_Top.enabled = false;
        m_Bottom.enabled = false;
    }

    void OnEnable()
    {
        GUISpriteManager.RegisterCornerHitSprite(m_Left, Position.Left);
        GUISpriteManager.RegisterCornerHitSprite(m_Right, Position.Right);
        GUISpriteManager.RegisterCornerHitSprite(m_Top, Position.Top);
        GUISpriteManager.RegisterCornerHitSprite(m_Bottom, Position.Bottom);
    }

    void OnDisable()
    {
        // The null checks below use Unity's overloaded comparison, so unassigned or already
        // destroyed sprites are skipped.
        GUISpriteManager.UnregisterAllCornerHitSprites();

        if (m_Left != null)
        {
            m_Left.enabled = false;
        }

        if (m_Right != null)
        {
            m_Right.enabled = false;
        }

        if (m_Top != null)
        {
            m_Top.enabled = false;
        }

        if (m_Bottom != null)
        {
            m_Bottom.enabled = false;
        }
    }
}
