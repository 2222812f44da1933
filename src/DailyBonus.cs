/*
 * Tracks a daily play streak in local slot storage, using a timestamp of the last play and a step
 * count from 1 to 5. GetBonus works out today's step from the gap in calendar days, and
 * GetBonusModifier maps that step to a multiplier. WriteDailyBonus saves the step and a new
 * timestamp. The panel shows the step's sprite once per game load, and only when a bonus is due.
 */
using UnityEngine;
using Holoville.HOTween;

public class DailyBonus : MonoBehaviour
{
    static readonly string KEY_TIMESTAMP_LAST_PLAYED = "KEY_TIMESTAMP_LAST_PLAYED";
    static readonly string KEY_BONUS_COUNT = "KEY_BONUS_COUNT";
    static readonly int BONUS_COUNT = 5;

    /// <summary>
    /// Indexed by step minus one, so step 1 gives 0.2 and step 5 gives 1.0.
    /// </summary>
    static readonly float[] BONUS_ADD_MULTIPLIERS = new float[] { 0.2f, 0.3f, 0.4f, 0.5f, 1.0f };

    public UISprite[] m_DailySprites;
    public UILabel[] m_DailyDayTexts;

    /// <summary>
    /// Static, so it keeps its value across scene loads; ShowPanel clears it the first time the
    /// panel is shown.
    /// </summary>
    public static bool m_ShowPanelAfterLoad = true;

    void Awake()
    {
        UIStretch stretch = GetComponent<UIStretch>();

        if (stretch != null)
        {
            stretch.enabled = true;
        }
        
        UIPanel panel = GetComponent<UIPanel>();

        if (panel != null)
        {
            panel.enabled = true;
        }
    }

    void Start()
    {        
        bool is_shown = CanShowPanel();
        ShowPanel(is_shown);
       
        if (is_shown)
        {
            SelectDateBonus();
        }
    }

    void OnContinueButtonPressed(GameObject inSender)
    {
        ShowPanel(false);
    }

    void SelectDateBonus()
    {
        int bonus = GetBonus();
        // The clamp keeps the index inside the sprite array.
        bonus = Mathf.Clamp(bonus, 1, m_DailySprites.Length);

        int date = bonus - 1;

        for (int i = 0; i < m_DailySprites.Length; ++i)
        {
            UISprite sprite = m_DailySprites[i];

            // The assignment both sets each sprite's visibility and tests it. Only the current
            // step's sprite shows, and its matching label reads "Today"; the label array must be
            // at least as long as the sprite array.
            if (sprite.enabled = (date == i))
            {
                m_DailyDayTexts[i].text = "Today";
            }
        }
    }

    bool CanShowPanel()
    {
        // Shown once after the game loads, and only when a bonus is due.
        return m_ShowPanelAfterLoad && GetBonus() > 0;
    }

    void ShowPanel(bool inShow)
    {
        gameObject.SetActive(inShow);
        if (inShow)
        {
            m_ShowPanelAfterLoad = false;
        }
    }

    public static float GetBonusModifier()
    {
        int bonus = GetBonus();

        // 0 means the game was already played today, so there is no bonus.
        if (bonus == 0)
        {
            return 0f;
        }

        int date = bonus - 1;

        return BONUS_ADD_MULTIPLIERS[date];
    }

    public static void WriteDailyBonus()
    {
        // Compute this before writing the timestamp, because once today's timestamp is stored
        // GetBonus returns 0.
        int new_bonus = GetBonus();

        // On a same-day call the stored count stays unchanged.
        if (new_bonus > 0)
        {
            WriteBonus(new_bonus);
        }

        WriteTimeStamp(KEY_TIMESTAMP_LAST_PLAYED, System.DateTime.Now);
    }

    static int GetBonus()
    {
        // Only calendar dates are compared, so the time of day does not matter.
        System.DateTime last_played = GetTimeStampLastPlayed().Date;
        System.DateTime now = System.DateTime.Now.Date;

        if (last_played == now)
        {
            return 0;
        }

        System.TimeSpan diff = now - last_played;
        System.TimeSpan day = System.TimeSpan.FromDays(1.0);

        // A gap of more than one day resets the streak to 1. A missing timestamp reads as MinValue
        // and also ends up here.
        if (diff > day)
        {
            return 1;
        }

        // Playing exactly one day later continues the streak, capped at 5. A stored 2 gives 3, and
        // a stored 5 stays 5.
        return Mathf.Clamp(GetLastBonus() + 1, 1, BONUS_COUNT);
    }

    static int GetLastBonus()
    {
        return SlotManager.GetIntLocal(KEY_BONUS_COUNT, 0);
    }

    static void WriteBonus(int inBonus)
    {
        SlotManager.SetIntLocal(KEY_BONUS_COUNT, inBonus);
    }


    static System.DateTime GetTimeStampLastPlayed()
    {
        return GetTimeStamp(KEY_TIMESTAMP_LAST_PLAYED);
    }

    static void WriteTimeStamp(string inKey, System.DateTime inDateTime)
    {
        // Stored with DateTime.ToString and read back with TryParse, both using the current
        // culture's format.
        SlotManager.SetStringLocal(inKey, inDateTime.ToString());
    }
    
    static System.DateTime GetTimeStamp(string inKey)
    {
        string datetime = SlotManager.GetStringLocal(inKey, string.Empty);

        if (datetime == string.Empty)
        {
            return System.DateTime.MinValue;
        }

        System.DateTime result;
        if (!System.DateTime.TryParse(datetime, out result))
        {
            // A value that cannot be parsed counts as never having played.
            return System.DateTime.MinValue;
        }

        return result;
    }
}
