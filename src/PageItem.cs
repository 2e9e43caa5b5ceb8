/*
 * Marks a list cell with its data object, UI name, index in page and a flag, and drops the data
 * reference when destroyed.
 */
using UnityEngine;

public class PageItem : MonoBehaviour
{
    public PageItem()
    {
    }
    public object Data ;
    public string ui;
    public int IndexinPage;
    public bool state;
    void OnDestroy()
    {
        if (Data != null)
        {
            Data = null;
        }
    } 
}
