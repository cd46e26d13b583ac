/*
 * Keeps values in the inherited dictionary under a second key, while keyMap links each first key
 * to its second key, so an entry is added once and can be removed by either key.
 */
using System;
using System.Collections.Generic;

public class TwoKeyDictionary<k1, k2, T> : Dictionary<object, T>
{
    private Dictionary<k1, k2> keyMap = new Dictionary<k1, k2>();

    public bool AddVal(k1 key1Val, k2 key2Val, T val)
    {
        if (this.keyMap.ContainsKey(key1Val))
            return false;
        if (this.ContainsKey(key2Val))
            return false;
        // 存储在list形式中的数据是用key2索引的
        this.Add(key2Val, val);
        this.keyMap.Add(key1Val, key2Val);
        return true;
    }
    public bool RemoveByKey1(k1 key1Val)
    {
        if (!this.keyMap.ContainsKey(key1Val))
            return false;
        if (!this.ContainsKey(this.keyMap[key1Val]))
            return false;
        this.Remove(this.keyMap[key1Val]);
        this.keyMap.Remove(key1Val);
        return true;
    }
    public bool RemoveByKey2(k2 key2Val)
    {
        if (!this.ContainsKey(key2Val))
            return false;
        this.Remove(key2Val);
        // Finds the matching first key by a linear scan; leaving the loop right after the removal
        // means the changed dictionary is never enumerated further.
        foreach (var keypair in this.keyMap)
        {
            if (keypair.Value.Equals(key2Val))
            {
                this.keyMap.Remove(keypair.Key);
                break;
            }
        }
        return true;
    }
    /// <summary>
    /// Invokes the callback late-bound with the second key and the value, so it must take two
    /// parameters that accept those types.
    /// </summary>
    public void Loop(Delegate callback)
    {   // 只能循环获取，不能在Loop回调中删除这个
        foreach (var keypair in this)
        {
            callback.DynamicInvoke(new object[] { keypair.Key, keypair.Value });
        }
    }
}
