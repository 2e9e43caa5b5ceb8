/*
 * Pairs an item with an integer key; the key can be set within the assembly, but the item is fixed
 * at construction.
 */
using UnityEngine;
public class QueueElement<T>
{
    public QueueElement(T Item, int KeyVal)
    {
        KeyValue = KeyVal;
        Element = Item;
    }

    public int KeyValue { get; internal set; }
    public T Element { get; private set; }
}
