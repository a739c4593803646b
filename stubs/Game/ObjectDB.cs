// Stand-in for the game's item database: its item prefabs and recipes, and the look-up by name.
using System.Collections.Generic;
using UnityEngine;

public class ObjectDB : MonoBehaviour
{
    public static ObjectDB instance { get; private set; }

    public List<GameObject> m_items = new List<GameObject>();
    public List<Recipe> m_recipes = new List<Recipe>();

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Null for a name that no item has.
    /// </summary>
    public GameObject GetItemPrefab(string name)
    {
        return m_items.Find(item => item.name == name);
    }
}
