/*
 * Builds a 9 by 9 board of FightNode components from child transforms named by 1-based row and
 * column, links each node to its neighbours, and looks nodes up by those 1-based coordinates.
 * onRegister fills Nodes completely before linking, because linking calls FindNode on cells the
 * first pass has not reached yet. Update shows or hides every node when HideLayer changes.
 */
using pEntitys.xml;
using protoc.gameproto;
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

public class FightGridUI : BaseView
{
    /// <summary>
    /// The outer index is the row (NodeX - 1) and the inner index is the column (NodeY - 1).
    /// </summary>
    public List<List<FightNode>> Nodes = new List<List<FightNode>>();

    public int rowCount = 9;
    public int colCount = 9;

    /// <summary>
    /// Set from outside. Update compares it with mHideLayer, so nodes are changed only when the
    /// value changes.
    /// </summary>
    public bool HideLayer = false;
    bool mHideLayer = false;
    public override void onRegister()
    {
        for (int i = 1; i <= rowCount; i++)
        {
            Transform raw = transform.FindChild(i.ToString());
            List<FightNode> cols = new List<FightNode>();
            for (int j = 1; j <= colCount; j++)
            {
                var col = raw.FindChild(j.ToString());
                FightNode node = (col.gameObject.GetComponent<FightNode>());
                // A node already on the cell keeps its coordinates and label. Only a newly added
                // node gets numbered and labelled "row,col".
                if ((node == null))
                {
                    node = col.gameObject.AddComponent<FightNode>();

                    node.NodeX = i;
                    node.NodeY = j;

                    var lal = node.transform.FindChild("Label").GetComponent<UILabel>();

                    lal.text = "" + node.NodeX + "," + node.NodeY;
                }

                cols.Add(node);
            }

            Nodes.Add(cols);
        }

        for (int i = 0; i < Nodes.Count; i++)
        {
            for (int j = 0; j < Nodes[i].Count; j++)
            {
                var node = Nodes[i][j];
                // Each neighbour found adds its bit to LinkState and is stored under that bit: 1
                // (x, y-1), 2 (x-1, y), 4 (x, y+1), 8 (x+1, y), 16 (x-1, y-1), 32 (x-1, y+1), 64
                // (x+1, y+1), 128 (x+1, y-1). Corner (1, 1) adds 4 + 8 + 64 = 76, and an interior
                // node adds all eight bits, 255.
                node.Link = new NodeLink();
                var x = node.NodeX;
                var y = node.NodeY - 1;
                var linkNode = FindNode(x, y);
                if (linkNode != null)
                {
                    node.Link.LinkState++;
                    node.Link.Links.Add(1, linkNode);
                }
                x = node.NodeX - 1;
                y = node.NodeY;
                linkNode = FindNode(x, y);
                if (linkNode != null)
                {
                    node.Link.LinkState += 2;
                    node.Link.Links.Add(2, linkNode);
                }

                x = node.NodeX;
                y = node.NodeY + 1;
                linkNode = FindNode(x, y);
                if (linkNode != null)
                {
                    node.Link.LinkState += 4;
                    node.Link.Links.Add(4, linkNode);
                }

                x = node.NodeX + 1;
                y = node.NodeY;
                linkNode = FindNode(x, y);
                if (linkNode != null)
                {
                    node.Link.LinkState += 8;
                    node.Link.Links.Add(8, linkNode);
                }

                x = node.NodeX - 1;
                y = node.NodeY - 1;
                linkNode = FindNode(x, y);
                if (linkNode != null)
                {
                    node.Link.LinkState += 16;
                    node.Link.Links.Add(16, linkNode);
                }

                x = node.NodeX - 1;
                y = node.NodeY + 1;
                linkNode = FindNode(x, y);
                if (linkNode != null)
                {
                    node.Link.LinkState += 32;
                    node.Link.Links.Add(32, linkNode);
                }

                x = node.NodeX + 1;
                y = node.NodeY + 1;
                linkNode = FindNode(x, y);
                if (linkNode != null)
                {
                    node.Link.LinkState += 64;
                    node.Link.Links.Add(64, linkNode);
                }

                x = node.NodeX + 1;
                y = node.NodeY - 1;
                linkNode = FindNode(x, y);
                if (linkNode != null)
                {
                    node.Link.LinkState += 128;
                    node.Link.Links.Add(128, linkNode);
                }
            }
        }
    }


    /// <summary>
    /// 找到对应的node 行数和列数
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    public FightNode FindNode(int x, int y)
    {
        // Converts to 0-based indices. Any coordinate outside the lists, including 0 or a negative
        // value, returns null instead of throwing.
        var xx = x - 1;
        var yy = y - 1;
        if (Nodes.Count <= xx || xx < 0)
        {
            return null;
        }

        if (Nodes[xx].Count <= yy || yy < 0)
        {
            return null;
        }
        return Nodes[xx][yy];
    }

    public override void Update()
    {
        // Runs only on a change, then sets Visable on every node to the opposite of HideLayer.
        if (mHideLayer != HideLayer)
        {
            mHideLayer = HideLayer;
            for (int i = 0; i < Nodes.Count; i++)
            {
                for (int j = 0; j < Nodes[i].Count; j++)
                {
                    Nodes[i][j].Visable = !mHideLayer;
                }
            }
        }
    }
}
