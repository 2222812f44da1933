/*
 * Holds inspector-assigned references for one slot entry: its button, a label and a widget per
 * player character value.
 */
using UnityEngine;
using System.Collections.Generic;

public class Slot : MonoBehaviour 
{
    public GameObject m_SlotButton;

    public UILabel m_NewGamePlus;

    [System.Serializable]
    public class CharacterSprite
    {
        public PlayerStatus.PlayerCharacter m_Character;
        public UIWidget m_Widget;
    }
    public List<CharacterSprite> m_CharacterSprites = new List<CharacterSprite>();
}
