/*
 * Component that attaches one AskLianMengData record to a GameObject.
 */
using protoc.gameproto;
using UnityEngine;

public class LianMengShenQinObj : MonoBehaviour
{

    public AskLianMengData _askData;


}
