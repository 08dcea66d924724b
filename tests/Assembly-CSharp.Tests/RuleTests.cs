/*
 * Checks rules that hold outside any one scene: the item slots' fill order and limit, and that
 * only one sound effect manager survives scene loads.
 */
using UnityEngine;
using Xunit;

public class RuleTests : GameTest
{
    [Fact]
    public void ItemSlotFillsTheFirstEmptySlotAndRefusesWhenFull()
    {
        ItemSlot slot = new ItemSlot();
        // ItemName values 1 to 6 fill all six slots, so a seventh is refused and not stored.
        for (int i = 1; i <= 6; i++) { Assert.True(slot.InsertItem((ItemName)i)); }
        Assert.False(slot.InsertItem(ItemName.Kitchen_Jug));
        Assert.False(slot.CheckExistenceItem(ItemName.Kitchen_Jug));

        // Value 3 went into index 2, so deleting it frees that index and the next insert lands
        // there; deleting it again fails.
        Assert.True(slot.DeleteItem((ItemName)3));
        Assert.False(slot.DeleteItem((ItemName)3));
        Assert.False(slot.CheckExistenceItem((ItemName)3));
        Assert.True(slot.InsertItem(ItemName.Kitchen_Jug));
        Assert.Equal(ItemName.Kitchen_Jug, slot.ItemSlotUnit[2]);
        Assert.True(slot.CheckExistenceItem(ItemName.Kitchen_Jug));
    }

    [Fact]
    public void OneSoundEffectManagerIsKeptAcrossScenes()
    {
        SoundEffectManager kept = Script<SoundEffectManager>("SoundEffectManager");
        Run("scene gamemain", "scene title");
        Assert.Same(kept, Script<SoundEffectManager>("SoundEffectManager"));
        // the title's own manager is gone: with the kept one hidden, none is left
        kept.gameObject.SetActive(false);
        GameObject other = Shown("SoundEffectManager");
        kept.gameObject.SetActive(true);
        Assert.Null(other);
    }
}
