/*
 * Copies configuration values onto javelin item prefabs and keeps them in step with later config
 * edits. Each public method takes one ItemDrop and copies the current config values into its
 * shared item data: pierce damage, an extra elemental damage for three of them, the max stack size
 * and the bow-draw attack fields. It also subscribes a lambda to each entry's SettingChanged
 * event, and the lambda rewrites the same field when the value changes. Per-material damage comes
 * from entries on ConfigSetup, while the stack size and aim toggle come from Plugin and are read
 * by every method. The methods keep no state of their own; the item captured in each lambda is the
 * only link between a config entry and the item it edits.
 */
namespace Javelins.Functions;

/// <summary>
/// Holds twelve static methods, one per javelin material, all built on the same
/// subscribe-then-assign pattern. Only Fire, Frost and Poison write a second damage type besides
/// pierce.
/// </summary>
public static class StatsSetup
{
    /// <summary>
    /// Sets up the black metal javelin. Every lambda below captures the item argument, so later
    /// config changes are written into this same ItemDrop's m_itemData.m_shared fields.
    /// </summary>
    public static void BlackMetal(ItemDrop item)
    {
        
        // The handler reads the entry's Value when the event fires, not a value captured at
        // subscription time, so the item always ends up with the latest setting.
        ConfigSetup._blackMetalPierceDamage.SettingChanged += ((_, _) =>
        {
            item.m_itemData.m_shared.m_damages.m_pierce = ConfigSetup._blackMetalPierceDamage.Value;
        });
        // Assigns the value right after subscribing because the handler only runs on a later
        // change. Without this line the item would keep whatever pierce value it already had until
        // the setting was next edited.
        item.m_itemData.m_shared.m_damages.m_pierce = ConfigSetup._blackMetalPierceDamage.Value;
        
        // Stack size is a single Plugin entry that every setup method subscribes to, so one change
        // updates the max stack of every javelin set up through this class.
        Plugin._javelinStackSize.SettingChanged += ((_, _) =>
        {
            item.m_itemData.m_shared.m_maxStackSize = Plugin._javelinStackSize.Value;
        });
        item.m_itemData.m_shared.m_maxStackSize = Plugin._javelinStackSize.Value;
        
        // Both branches of the aim handler assign the same draw duration, stamina drain and empty
        // animation state; only m_bowDraw follows the toggle. For example, switching from On to
        // Off turns m_bowDraw from true to false, while m_drawDurationMin stays 2 and
        // m_drawStaminaDrain stays 3.
        Plugin._enableAim.SettingChanged += ((_, _) =>
        {
            if (Plugin._enableAim.Value == Utils.Toggle.On)
            {
                item.m_itemData.m_shared.m_attack.m_bowDraw = true;
                item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
                item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
                item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
            }
            else
            {
                item.m_itemData.m_shared.m_attack.m_bowDraw = false;
                item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
                item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
                item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
            }
        });
        // Runs the same branch logic as the handler once now, so the current toggle applies before
        // any change event. Any toggle value other than Utils.Toggle.On falls into the else
        // branch.
        if (Plugin._enableAim.Value == Utils.Toggle.On)
        {
            item.m_itemData.m_shared.m_attack.m_bowDraw = true;
            item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
            item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
            item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
        }
        else
        {
            item.m_itemData.m_shared.m_attack.m_bowDraw = false;
            item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
            item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
            item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
        }
        
    }

    /// <summary>
    /// Sets up the bronze javelin with the same steps as BlackMetal, reading its pierce damage from
    /// ConfigSetup._bronzePierceDamage.
    /// </summary>
    public static void Bronze(ItemDrop item)
    {

        // Each subscription is paired with an immediate assignment of the same field. If these
        // blocks are reordered or split, keep both halves together, or the item will either miss
        // its starting value or ignore later edits.
        ConfigSetup._bronzePierceDamage.SettingChanged += ((_, _) =>
        {
            item.m_itemData.m_shared.m_damages.m_pierce = ConfigSetup._bronzePierceDamage.Value;
        });
        item.m_itemData.m_shared.m_damages.m_pierce = ConfigSetup._bronzePierceDamage.Value;
        
        // This handler is added on top of the ones other setup methods attach to the same event.
        // Each writes only to the item it captured, so the handlers do not interfere with each
        // other.
        Plugin._javelinStackSize.SettingChanged += ((_, _) =>
        {
            item.m_itemData.m_shared.m_maxStackSize = Plugin._javelinStackSize.Value;
        });
        item.m_itemData.m_shared.m_maxStackSize = Plugin._javelinStackSize.Value;
        
        // The aim handler does not look at the previous toggle value. Each event recomputes all
        // four attack fields from the current value, so repeated events with the same value leave
        // the item as it was.
        Plugin._enableAim.SettingChanged += ((_, _) =>
        {
            if (Plugin._enableAim.Value == Utils.Toggle.On)
            {
                item.m_itemData.m_shared.m_attack.m_bowDraw = true;
                item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
                item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
                item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
            }
            else
            {
                item.m_itemData.m_shared.m_attack.m_bowDraw = false;
                item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
                item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
                item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
            }
        });
        // Initial aim setup for the bronze item; after this, only the handler above changes these
        // four attack fields.
        if (Plugin._enableAim.Value == Utils.Toggle.On)
        {
            item.m_itemData.m_shared.m_attack.m_bowDraw = true;
            item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
            item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
            item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
        }
        else
        {
            item.m_itemData.m_shared.m_attack.m_bowDraw = false;
            item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
            item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
            item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
        }
        
    }

    /// <summary>
    /// Sets up the carapace javelin, taking pierce damage from ConfigSetup._carapacePierceDamage
    /// and stack size and aim from the Plugin entries.
    /// </summary>
    public static void Carapace(ItemDrop item)
    {

        ConfigSetup._carapacePierceDamage.SettingChanged += ((_, _) =>
        {
            item.m_itemData.m_shared.m_damages.m_pierce = ConfigSetup._carapacePierceDamage.Value;
        });
        // The entry value is written as is, with no scaling or clamping, so a setting of zero
        // gives the item zero pierce damage.
        item.m_itemData.m_shared.m_damages.m_pierce = ConfigSetup._carapacePierceDamage.Value;
        
        Plugin._javelinStackSize.SettingChanged += ((_, _) =>
        {
            item.m_itemData.m_shared.m_maxStackSize = Plugin._javelinStackSize.Value;
        });
        item.m_itemData.m_shared.m_maxStackSize = Plugin._javelinStackSize.Value;
        
        // The handler sets m_drawAnimationState to an empty string in both branches, so the toggle
        // never changes the animation state name.
        Plugin._enableAim.SettingChanged += ((_, _) =>
        {
            if (Plugin._enableAim.Value == Utils.Toggle.On)
            {
                item.m_itemData.m_shared.m_attack.m_bowDraw = true;
                item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
                item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
                item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
            }
            else
            {
                item.m_itemData.m_shared.m_attack.m_bowDraw = false;
                item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
                item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
                item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
            }
        });
        // With the toggle On at setup, m_bowDraw starts true; with it Off, m_bowDraw starts false.
        // The other three fields get the same values in both cases.
        if (Plugin._enableAim.Value == Utils.Toggle.On)
        {
            item.m_itemData.m_shared.m_attack.m_bowDraw = true;
            item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
            item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
            item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
        }
        else
        {
            item.m_itemData.m_shared.m_attack.m_bowDraw = false;
            item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
            item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
            item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
        }
        
    }

    /// <summary>
    /// Sets up the chitin javelin, reading its pierce damage from ConfigSetup._chitinPierceDamage.
    /// </summary>
    public static void Chitin(ItemDrop item)
    {

        ConfigSetup._chitinPierceDamage.SettingChanged += ((_, _) =>
        {
            // Only m_pierce is touched here, so other damage types on the chitin item keep the
            // values they already had.
            item.m_itemData.m_shared.m_damages.m_pierce = ConfigSetup._chitinPierceDamage.Value;
        });
        item.m_itemData.m_shared.m_damages.m_pierce = ConfigSetup._chitinPierceDamage.Value;
        
        Plugin._javelinStackSize.SettingChanged += ((_, _) =>
        {
            item.m_itemData.m_shared.m_maxStackSize = Plugin._javelinStackSize.Value;
        });
        // The max stack size comes straight from the Plugin entry, so every javelin type shares
        // one stack limit; none has its own.
        item.m_itemData.m_shared.m_maxStackSize = Plugin._javelinStackSize.Value;
        
        Plugin._enableAim.SettingChanged += ((_, _) =>
        {
            if (Plugin._enableAim.Value == Utils.Toggle.On)
            {
                item.m_itemData.m_shared.m_attack.m_bowDraw = true;
                item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
                item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
                item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
            }
            else
            {
                item.m_itemData.m_shared.m_attack.m_bowDraw = false;
                item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
                item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
                item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
            }
        });
        // Applies the aim fields once for the chitin item; the lambda subscribed just above
        // handles later toggle changes.
        if (Plugin._enableAim.Value == Utils.Toggle.On)
        {
            item.m_itemData.m_shared.m_attack.m_bowDraw = true;
            item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
            item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
            item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
        }
        else
        {
            item.m_itemData.m_shared.m_attack.m_bowDraw = false;
            item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
            item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
            item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
        }
        
    }

    /// <summary>
    /// Sets up the elder bark javelin, reading its pierce damage from
    /// ConfigSetup._elderBarkPierceDamage.
    /// </summary>
    public static void ElderBark(ItemDrop item)
    {
        
        ConfigSetup._elderBarkPierceDamage.SettingChanged += ((_, _) =>
        {
            // Reads the entry through the static ConfigSetup field, not a captured local, so the
            // handler always sees that entry's current Value.
            item.m_itemData.m_shared.m_damages.m_pierce = ConfigSetup._elderBarkPierceDamage.Value;
        });
        item.m_itemData.m_shared.m_damages.m_pierce = ConfigSetup._elderBarkPierceDamage.Value;
        
        Plugin._javelinStackSize.SettingChanged += ((_, _) =>
        {
            item.m_itemData.m_shared.m_maxStackSize = Plugin._javelinStackSize.Value;
        });
        // Assigns the current stack size now, because the event handler above only runs once the
        // setting is changed.
        item.m_itemData.m_shared.m_maxStackSize = Plugin._javelinStackSize.Value;
        
        Plugin._enableAim.SettingChanged += ((_, _) =>
        {
            if (Plugin._enableAim.Value == Utils.Toggle.On)
            {
                item.m_itemData.m_shared.m_attack.m_bowDraw = true;
                item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
                item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
                item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
            }
            else
            {
                item.m_itemData.m_shared.m_attack.m_bowDraw = false;
                item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
                item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
                item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
            }
        });
        // One-time aim setup for the elder bark item; it writes the same four attack fields that
        // the handler rewrites on later toggle changes.
        if (Plugin._enableAim.Value == Utils.Toggle.On)
        {
            item.m_itemData.m_shared.m_attack.m_bowDraw = true;
            item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
            item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
            item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
        }
        else
        {
            item.m_itemData.m_shared.m_attack.m_bowDraw = false;
            item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
            item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
            item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
        }
        
    }

    /// <summary>
    /// Sets up the fire javelin. Besides pierce it writes m_fire from ConfigSetup._fireFireDamage,
    /// so it has two damage subscriptions instead of one.
    /// </summary>
    public static void Fire(ItemDrop item)
    {
        
        ConfigSetup._firePierceDamage.SettingChanged += ((_, _) =>
        {
            item.m_itemData.m_shared.m_damages.m_pierce = ConfigSetup._firePierceDamage.Value;
        });
        item.m_itemData.m_shared.m_damages.m_pierce = ConfigSetup._firePierceDamage.Value;
        
        // Fire damage has its own entry and handler. Changing the pierce setting does not touch
        // m_fire, and changing fire damage does not touch m_pierce, because each lambda assigns a
        // single field.
        ConfigSetup._fireFireDamage.SettingChanged += ((_, _) =>
        {
            item.m_itemData.m_shared.m_damages.m_fire = ConfigSetup._fireFireDamage.Value;
        });
        // Sets the starting fire damage. For example, if the pierce and fire entries held 30 and
        // 10, the item would carry both values at once, one in m_pierce and one in m_fire.
        item.m_itemData.m_shared.m_damages.m_fire = ConfigSetup._fireFireDamage.Value;
        
        Plugin._javelinStackSize.SettingChanged += ((_, _) =>
        {
            item.m_itemData.m_shared.m_maxStackSize = Plugin._javelinStackSize.Value;
        });
        item.m_itemData.m_shared.m_maxStackSize = Plugin._javelinStackSize.Value;
        
        Plugin._enableAim.SettingChanged += ((_, _) =>
        {
            if (Plugin._enableAim.Value == Utils.Toggle.On)
            {
                item.m_itemData.m_shared.m_attack.m_bowDraw = true;
                item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
                item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
                item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
            }
            else
            {
                item.m_itemData.m_shared.m_attack.m_bowDraw = false;
                item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
                item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
                item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
            }
        });
        // Initial aim state for the fire item, using the same rule as the handler: only m_bowDraw
        // depends on the toggle.
        if (Plugin._enableAim.Value == Utils.Toggle.On)
        {
            item.m_itemData.m_shared.m_attack.m_bowDraw = true;
            item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
            item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
            item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
        }
        else
        {
            item.m_itemData.m_shared.m_attack.m_bowDraw = false;
            item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
            item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
            item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
        }
        
    }
    
    /// <summary>
    /// Sets up the flint javelin, reading its pierce damage from ConfigSetup._flintPierceDamage; no
    /// elemental damage field is written.
    /// </summary>
    public static void Flint(ItemDrop item)
    {

        ConfigSetup._flintPierceDamage.SettingChanged += ((_, _) =>
        {
            item.m_itemData.m_shared.m_damages.m_pierce = ConfigSetup._flintPierceDamage.Value;
        });
        item.m_itemData.m_shared.m_damages.m_pierce = ConfigSetup._flintPierceDamage.Value;
        
        Plugin._javelinStackSize.SettingChanged += ((_, _) =>
        {
            item.m_itemData.m_shared.m_maxStackSize = Plugin._javelinStackSize.Value;
        });
        // The same Plugin._javelinStackSize value is written here as in every other setup method,
        // so flint stacks to the same limit as the rest.
        item.m_itemData.m_shared.m_maxStackSize = Plugin._javelinStackSize.Value;
        
        Plugin._enableAim.SettingChanged += ((_, _) =>
        {
            if (Plugin._enableAim.Value == Utils.Toggle.On)
            {
                item.m_itemData.m_shared.m_attack.m_bowDraw = true;
                item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
                item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
                item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
            }
            else
            {
                item.m_itemData.m_shared.m_attack.m_bowDraw = false;
                item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
                item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
                item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
            }
        });
        // Sets the flint item's aim fields once; the handler above rewrites them whenever
        // Plugin._enableAim changes.
        if (Plugin._enableAim.Value == Utils.Toggle.On)
        {
            item.m_itemData.m_shared.m_attack.m_bowDraw = true;
            item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
            item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
            item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
        }
        else
        {
            item.m_itemData.m_shared.m_attack.m_bowDraw = false;
            item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
            item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
            item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
        }
        
    }

    /// <summary>
    /// Sets up the frost javelin, which writes m_frost from ConfigSetup._frostFrostDamage in
    /// addition to pierce damage.
    /// </summary>
    public static void Frost(ItemDrop item)
    {
        
        ConfigSetup._frostPierceDamage.SettingChanged += ((_, _) =>
        {
            item.m_itemData.m_shared.m_damages.m_pierce = ConfigSetup._frostPierceDamage.Value;
        });
        item.m_itemData.m_shared.m_damages.m_pierce = ConfigSetup._frostPierceDamage.Value;
        
        // The frost-damage handler is separate from the pierce handler, so each entry updates only
        // its own damage field.
        ConfigSetup._frostFrostDamage.SettingChanged += ((_, _) =>
        {
            item.m_itemData.m_shared.m_damages.m_frost = ConfigSetup._frostFrostDamage.Value;
        });
        // Sets the starting frost damage so the item carries it before any config change fires the
        // handler.
        item.m_itemData.m_shared.m_damages.m_frost = ConfigSetup._frostFrostDamage.Value;
        
        Plugin._javelinStackSize.SettingChanged += ((_, _) =>
        {
            item.m_itemData.m_shared.m_maxStackSize = Plugin._javelinStackSize.Value;
        });
        item.m_itemData.m_shared.m_maxStackSize = Plugin._javelinStackSize.Value;
        
        Plugin._enableAim.SettingChanged += ((_, _) =>
        {
            if (Plugin._enableAim.Value == Utils.Toggle.On)
            {
                item.m_itemData.m_shared.m_attack.m_bowDraw = true;
                item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
                item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
                item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
            }
            else
            {
                item.m_itemData.m_shared.m_attack.m_bowDraw = false;
                item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
                item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
                item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
            }
        });
        // Initial aim setup for the frost item; an Off toggle leaves m_bowDraw false but still
        // writes the same draw duration and stamina drain values.
        if (Plugin._enableAim.Value == Utils.Toggle.On)
        {
            item.m_itemData.m_shared.m_attack.m_bowDraw = true;
            item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
            item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
            item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
        }
        else
        {
            item.m_itemData.m_shared.m_attack.m_bowDraw = false;
            item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
            item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
            item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
        }
        
    }

    /// <summary>
    /// Sets up the poison javelin, which writes m_poison from ConfigSetup._poisonPoisonDamage in
    /// addition to pierce damage.
    /// </summary>
    public static void Poison(ItemDrop item)
    {

        ConfigSetup._poisonPierceDamage.SettingChanged += ((_, _) =>
        {
            item.m_itemData.m_shared.m_damages.m_pierce = ConfigSetup._poisonPierceDamage.Value;
        });
        item.m_itemData.m_shared.m_damages.m_pierce = ConfigSetup._poisonPierceDamage.Value;
        
        // Poison damage follows its own entry; like the other handlers, this one replaces the
        // field value outright and does not add to it.
        ConfigSetup._poisonPoisonDamage.SettingChanged += ((_, _) =>
        {
            item.m_itemData.m_shared.m_damages.m_poison = ConfigSetup._poisonPoisonDamage.Value;
        });
        // Sets the poison damage now because the handler above only covers later changes to the
        // entry.
        item.m_itemData.m_shared.m_damages.m_poison = ConfigSetup._poisonPoisonDamage.Value;
        
        Plugin._javelinStackSize.SettingChanged += ((_, _) =>
        {
            item.m_itemData.m_shared.m_maxStackSize = Plugin._javelinStackSize.Value;
        });
        item.m_itemData.m_shared.m_maxStackSize = Plugin._javelinStackSize.Value;
        
        Plugin._enableAim.SettingChanged += ((_, _) =>
        {
            if (Plugin._enableAim.Value == Utils.Toggle.On)
            {
                item.m_itemData.m_shared.m_attack.m_bowDraw = true;
                item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
                item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
                item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
            }
            else
            {
                item.m_itemData.m_shared.m_attack.m_bowDraw = false;
                item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
                item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
                item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
            }
        });
        // One-time aim setup for the poison item, matching the branch logic in the handler.
        if (Plugin._enableAim.Value == Utils.Toggle.On)
        {
            item.m_itemData.m_shared.m_attack.m_bowDraw = true;
            item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
            item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
            item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
        }
        else
        {
            item.m_itemData.m_shared.m_attack.m_bowDraw = false;
            item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
            item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
            item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
        }
        
    }

    /// <summary>
    /// Sets up the stone javelin, reading its pierce damage from ConfigSetup._stonePierceDamage.
    /// </summary>
    public static void Stone(ItemDrop item)
    {

        ConfigSetup._stonePierceDamage.SettingChanged += ((_, _) =>
        {
            item.m_itemData.m_shared.m_damages.m_pierce = ConfigSetup._stonePierceDamage.Value;
        });
        // The stone item's pierce damage is whatever the entry holds right now; edits made later
        // arrive through the handler above.
        item.m_itemData.m_shared.m_damages.m_pierce = ConfigSetup._stonePierceDamage.Value;
        
        Plugin._javelinStackSize.SettingChanged += ((_, _) =>
        {
            item.m_itemData.m_shared.m_maxStackSize = Plugin._javelinStackSize.Value;
        });
        item.m_itemData.m_shared.m_maxStackSize = Plugin._javelinStackSize.Value;
        
        Plugin._enableAim.SettingChanged += ((_, _) =>
        {
            if (Plugin._enableAim.Value == Utils.Toggle.On)
            {
                item.m_itemData.m_shared.m_attack.m_bowDraw = true;
                item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
                item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
                item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
            }
            else
            {
                item.m_itemData.m_shared.m_attack.m_bowDraw = false;
                item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
                item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
                item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
            }
        });
        // Applies the current aim toggle to the stone item once.
        if (Plugin._enableAim.Value == Utils.Toggle.On)
        {
            item.m_itemData.m_shared.m_attack.m_bowDraw = true;
            item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
            item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
            item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
        }
        else
        {
            item.m_itemData.m_shared.m_attack.m_bowDraw = false;
            item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
            item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
            item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
        }
        
    }

    /// <summary>
    /// Sets up the wolf fang javelin, reading its pierce damage from
    /// ConfigSetup._wolfFangPierceDamage.
    /// </summary>
    public static void WolfFang(ItemDrop item)
    {

        ConfigSetup._wolfFangPierceDamage.SettingChanged += ((_, _) =>
        {
            item.m_itemData.m_shared.m_damages.m_pierce = ConfigSetup._wolfFangPierceDamage.Value;
        });
        item.m_itemData.m_shared.m_damages.m_pierce = ConfigSetup._wolfFangPierceDamage.Value;
        
        Plugin._javelinStackSize.SettingChanged += ((_, _) =>
        {
            item.m_itemData.m_shared.m_maxStackSize = Plugin._javelinStackSize.Value;
        });
        item.m_itemData.m_shared.m_maxStackSize = Plugin._javelinStackSize.Value;
        
        // The aim handler for this item is independent of the ones subscribed by the other
        // methods, but all of them react to the same Plugin._enableAim change.
        Plugin._enableAim.SettingChanged += ((_, _) =>
        {
            if (Plugin._enableAim.Value == Utils.Toggle.On)
            {
                item.m_itemData.m_shared.m_attack.m_bowDraw = true;
                item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
                item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
                item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
            }
            else
            {
                item.m_itemData.m_shared.m_attack.m_bowDraw = false;
                item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
                item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
                item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
            }
        });
        if (Plugin._enableAim.Value == Utils.Toggle.On)
        {
            item.m_itemData.m_shared.m_attack.m_bowDraw = true;
            item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
            item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
            item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
        }
        else
        {
            item.m_itemData.m_shared.m_attack.m_bowDraw = false;
            item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
            item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
            item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
        }
        
    }

    /// <summary>
    /// Sets up the wood javelin, reading its pierce damage from ConfigSetup._woodPierceDamage.
    /// </summary>
    public static void Wood(ItemDrop item)
    {

        ConfigSetup._woodPierceDamage.SettingChanged += ((_, _) =>
        {
            item.m_itemData.m_shared.m_damages.m_pierce = ConfigSetup._woodPierceDamage.Value;
        });
        // Sets the wood item's starting pierce damage; any later change to the entry comes through
        // the handler just above.
        item.m_itemData.m_shared.m_damages.m_pierce = ConfigSetup._woodPierceDamage.Value;
        
        Plugin._javelinStackSize.SettingChanged += ((_, _) =>
        {
            item.m_itemData.m_shared.m_maxStackSize = Plugin._javelinStackSize.Value;
        });
        item.m_itemData.m_shared.m_maxStackSize = Plugin._javelinStackSize.Value;
        
        Plugin._enableAim.SettingChanged += ((_, _) =>
        {
            if (Plugin._enableAim.Value == Utils.Toggle.On)
            {
                item.m_itemData.m_shared.m_attack.m_bowDraw = true;
                item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
                item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
                item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
            }
            else
            {
                item.m_itemData.m_shared.m_attack.m_bowDraw = false;
                item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
                item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
                item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
            }
        });
        // Applies the aim toggle once for the wood item; if the toggle is On, m_bowDraw becomes
        // true, otherwise false, and the other three fields get the same values either way.
        if (Plugin._enableAim.Value == Utils.Toggle.On)
        {
            item.m_itemData.m_shared.m_attack.m_bowDraw = true;
            item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
            item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
            item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
        }
        else
        {
            item.m_itemData.m_shared.m_attack.m_bowDraw = false;
            item.m_itemData.m_shared.m_attack.m_drawDurationMin = 2;
            item.m_itemData.m_shared.m_attack.m_drawStaminaDrain = 3;
            item.m_itemData.m_shared.m_attack.m_drawAnimationState = "";
        }
        
    }
}
