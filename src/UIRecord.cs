/*
 * Marks a UI object with its layer and name and hands itself back to its BundleRef on destroy.
 */
using UnityEngine;

public class UIRecord : MonoBehaviour
{
    public string LayerID;

    public string ui;

    public BundleRef Ref;

    void OnDestroy()
    {
        if (Ref != null)
        {
            Ref.Return(this);
        }
        // Clearing Ref ensures Return is called at most once for this component.
        Ref = null;
    }
}
