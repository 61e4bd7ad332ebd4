/*
 * On a Player-tagged collider entering the trigger, saves 23 under SavedLevel23, waits 0.1 seconds
 * in the coroutine, then loads welldone.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class Level23_Unlocker : MonoBehaviour
{
    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            PlayerPrefs.SetInt("SavedLevel23", 23);
            Debug.Log("SavedLevel = 23");
            yield return new WaitForSeconds(0.1f);
            Application.LoadLevel("welldone");
        }
    } // /trigger
}
