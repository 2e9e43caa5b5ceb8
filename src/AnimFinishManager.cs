/*
 * Deactivates this object's child named Anim whenever AnimFinished is called.
 */
using UnityEngine;

public class AnimFinishManager : MonoBehaviour 
{
	public void AnimFinished()
	{
		transform.gameObject.transform.FindChild("Anim").gameObject.SetActive(false);
	}
}
