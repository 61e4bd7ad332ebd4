/*
 * On entry of a Player-tagged collider, saves 3 under SavedLevel3, then after a two-second
 * coroutine wait loads the MainMenu scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Level3_Unlocker : MonoBehaviour
{

    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            PlayerPrefs.SetInt("SavedLevel3", 3);
            Debug.Log("SavedLevel = 3");
           yield return new WaitForSeconds(2.0f);
            Application.LoadLevel("MainMenu");
        }
    } // /trigger
}
