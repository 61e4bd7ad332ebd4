/*
 * When a collider tagged Player enters this trigger, stores 1 under SavedLevel1, waits 0.1
 * seconds, then loads the welldone scene.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class Level1unlocker : MonoBehaviour
{

    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            PlayerPrefs.SetInt("SavedLevel1", 1);
            Debug.Log("SavedLevel = 1");
            yield return new WaitForSeconds(0.1f);
            Application.LoadLevel("welldone");
        }
    } // /trigger
}
