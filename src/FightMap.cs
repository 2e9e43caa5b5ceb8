/*
 * Holds per-cell state for a battle grid: NodeLink keeps a link state and neighbouring FightNodes
 * keyed by int, and FightNode carries grid coordinates, an occupying BaseBing, walkability flags
 * and search bookkeeping such as the parent node, open and closed flags and f, g, h values.
 */
using System.Collections.Generic;
using UnityEngine;

public class NodeLink
{
    public int LinkState;
    public Dictionary<int, FightNode> Links = new Dictionary<int, FightNode>();
}

public class FightNode : MonoBehaviour
{
    public int NodeX;
    public int NodeY;
    public UILabel Label;
    public UISprite Sprite;
    public BaseBing Bing;
    public bool isClosed;
    public bool isOpend;
    public FightNode parentNode;
    public int parentFangXiang;

    public bool _walkAble = true;
    public bool _faceWalkAble = true;
    public float f;
    public float g;
    public float h;
    public float costMultiplier = 1.0f;
    public NodeLink Link = new NodeLink();

    public bool Visable = true;
    bool localVisable = true;

    private void Start()
    {
        Label = gameObject.transform.FindChild("Label").gameObject.GetComponent<UILabel>();
        Sprite = gameObject.transform.FindChild("Sprite").gameObject.GetComponent<UISprite>();
    }

    /// <summary>
    /// Pushes Visable to the Label and Sprite children only when it changes, so setting the field
    /// takes effect on the next frame.
    /// </summary>
    private void Update()
    {
        if (localVisable != Visable)
        {
            localVisable = Visable;
            Label.gameObject.SetActive(localVisable);
            Sprite.gameObject.SetActive(localVisable);
        }
    }
}
