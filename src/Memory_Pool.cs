/*
 * Lends out copies of one object that are all made up front. Create instantiates them inactive
 * under a parent, Newitem switches the first free one on and marks it lent, and RestItem or Clear
 * switch copies off and mark them free. Every lookup is a linear scan in creation order, so the
 * lowest free index is always lent first. Dispose destroys the copies and drops the list, and
 * after that each call returns early until Create runs again.
 */
using UnityEngine;
using System.Collections.Generic;

/* 미리 만들어 둔 게임오브젝트를 빌려주고 돌려받는 풀 */
public class Memory_Pool
{
    /// <summary>
    /// The is_active flag, not activeSelf, is what decides whether a copy is free.
    /// </summary>
    class Item
    {
        public bool is_active;
        public GameObject GObj_item;
    }

    List<Item> list_items;

    /* count 개를 parent 아래 비활성으로 생성 */
    public void Create(GameObject original, int count, Transform parent)
    {
        Create(original, count, parent, null);
    }

    /* 이름을 지정하면 모든 복제본이 같은 이름 (Enemy_Attack 이 이름으로 구분) */
    public void Create(GameObject original, int count, Transform parent, string name)
    {
        list_items = new List<Item>();
        for (int i = 0; i < count; i++)
        {
            GameObject _GObj = (GameObject)Object.Instantiate(original);
            _GObj.SetActive(false);
            // Local position and scale are read before parenting and written back after it, so
            // each copy keeps the original's local values under the new parent instead of keeping
            // its world placement.
            Vector3 _pos = _GObj.transform.localPosition;
            Vector3 _scale = _GObj.transform.localScale;
            _GObj.transform.parent = parent;
            _GObj.transform.localPosition = _pos;
            _GObj.transform.localScale = _scale;
            if (name != null)     _GObj.name = name;

            Item _item = new Item();
            _item.GObj_item = _GObj;
            list_items.Add(_item);
        }
    }

    /* 쉬고 있는 것 하나를 활성화해서 돌려줌, 없으면 null */
    public GameObject Newitem()
    {
        if (list_items == null)     return null;
        for (int i = 0; i < list_items.Count; i++)
        {
            // Destroyed copies compare equal to null and are skipped. With three copies and the
            // first two lent, this returns the third; with all three lent it logs and returns
            // null.
            if (!list_items[i].is_active && list_items[i].GObj_item != null)
            {
                list_items[i].is_active = true;
                list_items[i].GObj_item.SetActive(true);
                return list_items[i].GObj_item;
            }
        }
        Debug.Log("Memory_Pool : no free item");
        return null;
    }

    /* 반납 : 비활성화 */
    public void RestItem(GameObject item)
    {
        if (list_items == null || item == null)     return;
        for (int i = 0; i < list_items.Count; i++)
        {
            // Matched by reference; an object that isn't in the pool is ignored.
            if (list_items[i].GObj_item == item)
            {
                list_items[i].is_active = false;
                item.SetActive(false);
                return;
            }
        }
    }

    /* 모두 반납 (씬 이동) */
    public void Clear()
    {
        if (list_items == null)     return;
        for (int i = 0; i < list_items.Count; i++)
        {
            list_items[i].is_active = false;
            if (list_items[i].GObj_item != null)     list_items[i].GObj_item.SetActive(false);
        }
    }

    /* 모두 파괴 */
    public void Dispose()
    {
        if (list_items == null)     return;
        for (int i = 0; i < list_items.Count; i++)
        {
            if (list_items[i].GObj_item != null)     Object.Destroy(list_items[i].GObj_item);
        }
        list_items = null;
    }
}
