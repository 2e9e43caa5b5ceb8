/*
 * Attaches one MiCheData record and an integer pos to a game object.
 */
using protoc;
using UnityEngine;

public class LianMenMiCheObj : MonoBehaviour
{
    public protoc.gameproto.MiCheData data;
    public int pos;
}
