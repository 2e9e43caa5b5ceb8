/*
 * Stores an ArmObject reference and four ID fields; it has no logic.
 */
using UnityEngine;

public class Tips : MonoBehaviour {
	
	public ArmObject arm;
	
	public ulong wujiangId = 0;
	public uint PzxIndexID = 0;
	public ulong PzxShuaiID = 0;
	public uint PnomarItemID = 0;
}
