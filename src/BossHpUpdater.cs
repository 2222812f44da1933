/*
 * Mirrors a child Destruction component's hit points onto the shared boss bar. On enable it pushes
 * the current HP fraction and the name, then shows the bar; each HP event updates the fill, and
 * disabling hides the bar again.
 */
using UnityEngine;

public class BossHpUpdater : MonoBehaviour
{
    protected Destruction m_Destruction;

    public string m_BossName = "Wagner";

    void Awake()
    {
        // GetComponentInChildren also searches this object itself.
        m_Destruction = GetComponentInChildren<Destruction>();

        m_Destruction.OnHPSPChangedEvent += OnHPChanged;
    }

    void OnDestroy()
    {
        if (m_Destruction != null)
        {
            m_Destruction.OnHPSPChangedEvent -= OnHPChanged;
        }
    }

    void OnEnable()
    {
        BossHpUpdaterGUI.UpdateHP(m_Destruction.ActualHP / m_Destruction.MaxHP);
        BossHpUpdaterGUI.SetName(m_BossName);
        BossHpUpdaterGUI.ShowBar(true);
    }

    void OnDisable()
    {
        BossHpUpdaterGUI.ShowBar(false);
    }

    void OnHPChanged(Destruction inSender, float inActualSP, float inActualHP)
    {
        // The fill is HP over MaxHP, so 250 of 1000 gives 0.25; the SP value and the sender are
        // ignored.
        BossHpUpdaterGUI.UpdateHP(inActualHP / m_Destruction.MaxHP);
    }
}
