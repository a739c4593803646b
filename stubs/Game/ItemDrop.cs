// Stand-in for the game's item component and the item data that it shares: only the fields that
// the mod sets.
using UnityEngine;

public class ItemDrop : MonoBehaviour
{
    public ItemData m_itemData = new ItemData();

    public class ItemData
    {
        public SharedData m_shared = new SharedData();

        public class SharedData
        {
            public HitData.DamageTypes m_damages;
            public int m_maxStackSize;
            public Attack m_attack = new Attack();
        }
    }
}

public class HitData
{
    public struct DamageTypes
    {
        public float m_pierce;
        public float m_fire;
        public float m_frost;
        public float m_poison;
    }
}

public class Attack
{
    public bool m_bowDraw;
    public float m_drawDurationMin;
    public float m_drawStaminaDrain;
    public string m_drawAnimationState;
}
