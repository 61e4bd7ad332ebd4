/*
 * When a collider tagged Player enters, stores 2 under SavedLevel2, waits two seconds as a
 * coroutine, then loads the MainMenu scene.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class Level2_Unlocker : MonoBehaviour
{

    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            PlayerPrefs.SetInt("SavedLevel2", 2);
            Debug.Log("SavedLevel = 2");
            yield return new WaitForSeconds(2.0f);
            Application.LoadLevel("MainMenu");
        }
    } // /trigger
}
