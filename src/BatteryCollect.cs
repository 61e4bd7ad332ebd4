/*
 * Holds charge, a static count the tests expect each collected pickup to raise.
 */
using UnityEngine;

[System.Serializable]
public class BatteryCollect : MonoBehaviour
{
    public static int charge;
}
