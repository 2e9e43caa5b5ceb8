/*
 * Moves the direct children of this transform so the center of their combined widget bounds sits
 * on this transform's world position, on the axes that direction selects. Recenter runs at Start,
 * every frame while everyFrame is set, and once more when repositionNow is set.
 */
using UnityEngine;

/// <summary>
/// Centers the children of this transform around its position.
/// </summary>
[ExecuteInEditMode]
public class UI_CenterChildren : MonoBehaviour
{
    public enum Direction
    {
        None,
        Horizontal,
        Vertical,
        Both,
    }

    public bool repositionNow = false;
    public Direction direction = Direction.Both;
    public bool everyFrame = true;

    void Start()
    {
        Recenter();
    }

    void Update()
    {
        if (everyFrame)
        {
            Recenter();
        }
        if (repositionNow)
        {
            // The flag is cleared first, so the request triggers only one extra recenter.
            repositionNow = false;
            Recenter();
        }
    }

    public void Recenter()
    {
        if (direction != Direction.None)
        {
            Vector3 center = NGUIMath.CalculateAbsoluteWidgetBounds(transform).center;
            if (direction == Direction.Horizontal || direction == Direction.Both)
            {
                // If this transform is at x=0 and the bounds center is at x=2, xdiff is -2 and
                // every child moves left by 2, which keeps their spacing.
                float xdiff = transform.position.x - center.x;

                foreach (Transform child in transform)
                {
                    child.Translate(new Vector3(xdiff, 0, 0), Space.World);
                }
            }

            if (direction == Direction.Vertical || direction == Direction.Both)
            {
                float ydiff = transform.position.y - center.y;

                foreach (Transform child in transform)
                {
                    child.Translate(new Vector3(0, ydiff, 0), Space.World);
                }
            }
        }
    }

}
