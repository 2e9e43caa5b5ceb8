/*
 * Destroys its own GameObject two seconds after each enable, using a coroutine started by name.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
public class HZAutoDestroy : MonoBehaviour
{
    void OnEnable()
    {
        
        StartCoroutine("CheckIfAlive");
    }

    IEnumerator CheckIfAlive()
    {
        yield return new WaitForSeconds(2f);
        Destroy(this.gameObject);
    }

}
