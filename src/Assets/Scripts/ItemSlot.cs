/*
 * Fixed six-slot inventory in which a slot holding ItemName.None counts as empty. InsertItem fills
 * the first empty slot, DeleteItem clears only the first slot holding a matching item, and
 * CheckExistenceItem scans all slots for a match; each returns false when it finds no slot to act
 * on. SelectedItem starts at -1, meaning no selection, which callers check before using it as an
 * index.
 */
using UnityEngine;

public class ItemSlot
{
    public ItemName[] ItemSlotUnit;
    public int SelectedItem; //タップしている手持ちアイテム

    public bool IS_DETAIL_DISPLAY;

    public ItemSlot() {
        ItemSlotUnit = new ItemName[6];
        SelectedItem = -1;
        IS_DETAIL_DISPLAY = false;
    }

//アイテムを空きスロットへインする
    public bool InsertItem(ItemName argItemName) {
        bool result = false;

        for(int i = 0; i < ItemSlotUnit.Length; i += 1){
            if(ItemSlotUnit[i] == ItemName.None){
                ItemSlotUnit[i] = argItemName;
                result = true;
                break;
            }
        }

        return result;
    }

    public bool DeleteItem(ItemName argItemName) {
        bool result = false;
        for(int i = 0; i < ItemSlotUnit.Length; i += 1){
            if(ItemSlotUnit[i] == argItemName){
                ItemSlotUnit[i] = ItemName.None;
                result = true;
                break;
            }
        }
        return result;
    }

    public bool CheckExistenceItem(ItemName argItemName) {
        bool result = false;
        for(int i = 0; i < ItemSlotUnit.Length; i += 1){
            if(ItemSlotUnit[i] == argItemName){
                result = true;
                break;
            }
        }
        return result;
    }

}
