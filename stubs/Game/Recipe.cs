// Stand-in for the game's crafting recipe, its requirements and the station that it is made at.
using UnityEngine;

public class Recipe : ScriptableObject
{
    public ItemDrop m_item;
    public int m_amount;
    public bool m_enabled;
    public float m_qualityResultAmountMultiplier;
    public CraftingStation m_craftingStation;
    public CraftingStation m_repairStation;
    public int m_minStationLevel;
    public bool m_requireOnlyOneIngredient;
    public Piece.Requirement[] m_resources;
}

public class Piece : MonoBehaviour
{
    public class Requirement
    {
        public ItemDrop m_resItem;
        public int m_amount;
        public int m_extraAmountOnlyOneIngredient;
        public int m_amountPerLevel;
        public bool m_recover;
    }
}

public class CraftingStation : MonoBehaviour
{
}
