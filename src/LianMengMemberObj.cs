/*
 * Component that attaches one LianMengMemberData and a quickShow flag to a GameObject.
 */
using protoc.gameproto;
using UnityEngine;

public class LianMengMemberObj : MonoBehaviour {

    public LianMengMemberData _data;
    public bool quickShow;


}
