/*
 * Shows the inventory's money in a label, subscribing to changes while enabled and showing the
 * current amount at once on enable.
 */
using UnityEngine;


public class MoneyUpdater : MonoBehaviour 
{
    public UILabel m_MoneyCounter;

    

    private void Awake()
    {
    }

    private void OnEnable()
    {
        PlayerStatus.Inventory.OnMoneyChanged += MoneyChanged;
        MoneyChanged(PlayerStatus.Inventory.GetMoney());
    }

    private void OnDisable()
    {
        if(PlayerStatus.Inventory != null)
            PlayerStatus.Inventory.OnMoneyChanged -= MoneyChanged;
    }

    private void MoneyChanged(int inMoney)
    {
        // Zero shows nothing; otherwise e.g. 1234567 becomes "$1 234 567".
        if (inMoney == 0)
        {
            m_MoneyCounter.text = string.Empty;
            return;
        }

        // show amount of money with group seperated by space
        m_MoneyCounter.text = inMoney.ToString("$### ### ###");
    }

}
