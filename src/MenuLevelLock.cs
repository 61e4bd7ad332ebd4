/*
 * Gates a level-select menu by saved progress and turns mouse clicks on named objects into scene
 * loads. Main copies thirty PlayerPrefs integers into the levelReached fields. Update reads those
 * fields every frame to switch the level objects on or off. It then casts a ray from the main
 * camera on a left click and picks a scene by the hit collider's name. The unlocker scripts write
 * keys such as SavedLevel2 with the value 2. Update unlocks the next level only when a field
 * equals its own number, so each stored value must match its key's number.
 */
using UnityEngine;
[System.Serializable]
public class MenuLevelLock : MonoBehaviour
{
    /// <summary>
    /// Menu level objects set in the inspector. Update writes the active state of every one from
    /// level1Collider to level30Collider each frame, so any left unassigned makes Update throw
    /// before it reaches the click handling.
    /// </summary>
    public GameObject level1Collider;
    public GameObject level2Collider;
    /// <summary>
    /// From here on each levelNCollider is switched by the field one number lower, e.g.
    /// level3Collider by levelReached2 and level10Collider by levelReached9.
    /// </summary>
    public GameObject level3Collider;
    public GameObject level4Collider;
    public GameObject level5Collider;
    public GameObject level6Collider;
    public GameObject level7Collider;
    public GameObject level8Collider;
    public GameObject level9Collider;
    public GameObject level10Collider;
    public GameObject level11Collider;
    public GameObject level12Collider;
    public GameObject level13Collider;
    public GameObject level14Collider;
    public GameObject level15Collider;
    public GameObject level16Collider;
    public GameObject level17Collider;
    public GameObject level18Collider;
    public GameObject level19Collider;
    public GameObject level20Collider;
    public GameObject level21Collider;
    public GameObject level22Collider;
    public GameObject level23Collider;
    public GameObject level24Collider;
    public GameObject level25Collider;
    public GameObject level26Collider;
    public GameObject level27Collider;
    public GameObject level28Collider;
    public GameObject level29Collider;
    /// <summary>
    /// Only a value of 29 in levelReached29 touches this object, and only to activate it; nothing
    /// in Update deactivates it.
    /// </summary>
    public GameObject level30Collider;
    //active level saving
    public int levelReached1;  
    /// <summary>
    /// Saved progress per level, filled by Main from the PlayerPrefs keys SavedLevel1 to
    /// SavedLevel30. A field unlocks the next level only when it holds its own number, e.g.
    /// levelReached2 == 2. A 0 locks it, and any other value leaves the state as it was.
    /// </summary>
    public int levelReached2;  
    public int levelReached3;  
    public int levelReached4;   
    public int levelReached5;  
    public int levelReached6;  
    public int levelReached7;  
    public int levelReached8;  
    public int levelReached9;  
    public int levelReached10; 
    public int levelReached11;  
    public int levelReached12; 
    public int levelReached13;  
    public int levelReached14;   
    public int levelReached15;  
    public int levelReached16;
    public int levelReached17;
    public int levelReached18;
    public int levelReached19;
    public int levelReached20;
    public int levelReached21;
    public int levelReached22;
    public int levelReached23;
    public int levelReached24;
    public int levelReached25;
    public int levelReached26;
    public int levelReached27;
    public int levelReached28;
    public int levelReached29;
    public int levelReached30;

    /// <summary>
    /// Runs every frame: it rewrites the lock states from the levelReached fields, then checks for
    /// a click. Because the states are rewritten each frame, changing a field at run time takes
    /// effect on the next Update.
    /// </summary>
    public void Update()
    {
        // Level 1 is active in both handled cases. levelReached1 == 1, the value Level1unlocker
        // saves, also opens level 2. Any value other than 0 or 1, e.g. 5, skips both branches and
        // leaves both objects unchanged.
        if (levelReached1 == 1)
        {
            level1Collider.active = true;
            level2Collider.active = true;
        }
        else if (levelReached1 == 0)
        {
            // No saved progress: level 1 stays open and level 2 is hidden.
            level1Collider.active = true;
            level2Collider.active = false;
        }
        //---------------------------------------------------------------
        if (levelReached2 == 2)
        {
            // Taken only when levelReached2 is exactly 2, as Level2_Unlocker stores; a stored 1
            // here would match neither branch.
            level3Collider.active = true;
        }
        else if (levelReached2 == 0)
        {
            // A missing PlayerPrefs key reads as 0, so on a fresh save this branch hides level 3.
            level3Collider.active = false;           //deactives collider on next level until previous level saving==true
        }                                    
        //---------------------------------------------------------------
        if (levelReached3 == 3)
        {
            // Level3_Unlocker saves 3 under SavedLevel3, which lands here and opens level 4.
            level4Collider.active = true;
        }
        else if (levelReached3 == 0)
        {
            level4Collider.active = false;
        }
        //---------------------------------------------------------------
        if (levelReached4 == 4)
        {
            // Same rule one step on: levelReached4 must equal 4 to show level 5.
            level5Collider.active = true;
        }
        else if (levelReached4 == 0)
        {
            level5Collider.active = false;
        }
        //---------------------------------------------------------------
        if (levelReached5 == 5)
        {
            level6Collider.active = true;
        }
        else if (levelReached5 == 0)
        {
            // With levelReached5 at 0, level 6 is hidden. With 5 it shows, and with e.g. 6 it
            // keeps its previous state.
            level6Collider.active = false;
        }
        //---------------------------------------------------------------
        if (levelReached6 == 6)
        {
            // level7Collider follows levelReached6: 6 shows it, 0 hides it.
            level7Collider.active = true;
        }
        else if (levelReached6 == 0)
        {
            level7Collider.active = false;
        }
        //---------------------------------------------------------------
        if (levelReached7 == 7)
        {
            level8Collider.active = true;
        }
        else if (levelReached7 == 0)
        {
            level8Collider.active = false;
        }
        //---------------------------------------------------------------
        if (levelReached8 == 8)
        {
            level9Collider.active = true;
        }
        else if (levelReached8 == 0)
        {
            level9Collider.active = false;
        }
        //---------------------------------------------------------------
        if (levelReached9 == 9)
        {
            // The value must match the field's own number, not the next level's: levelReached9 ==
            // 9 opens level 10, while 10 would change nothing.
            level10Collider.active = true;
        }
        else if (levelReached9 == 0)
        {
            level10Collider.active = false;
        }
        //---------------------------------------------------------------
        if (levelReached10 == 10)
        {
            level11Collider.active = true;
        }
        else if (levelReached10 == 0)
        {
            level11Collider.active = false;
        }
        //---------------------------------------------------------------
        if (levelReached11 == 11)
        {
            level12Collider.active = true;
        }
        else if (levelReached11 == 0)
        {
            level12Collider.active = false;
        }
        //---------------------------------------------------------------
        if (levelReached12 == 12)
        {
            level13Collider.active = true;
        }
        else if (levelReached12 == 0)
        {
            // Hidden while levelReached12 is 0, which is also its value when Main finds no saved
            // key.
            level13Collider.active = false;
        }
        //---------------------------------------------------------------
        if (levelReached13 == 13)
        {
            level14Collider.active = true;
        }
        else if (levelReached13 == 0)
        {
            level14Collider.active = false;
        }
        //---------------------------------------------------------------
        if (levelReached14 == 14)
        {
            level15Collider.active = true;
        }
        else if (levelReached14 == 0)
        {
            level15Collider.active = false;
        }
        //---------------------------------------------------------------
        if (levelReached15 == 15)
        {
            // Opens level 16 once level 15's progress value reads 15.
            level16Collider.active = true;
        }
        else if (levelReached15 == 0)
        {
            level16Collider.active = false;
        }
        //---------------------------------------------------------------
        if (levelReached16 == 16)
        {
            level17Collider.active = true;
        }
        else if (levelReached16 == 0)
        {
            level17Collider.active = false;
        }
        //---------------------------------------------------------------
        if (levelReached17 == 17)
        {
            level18Collider.active = true;
        }
        else if (levelReached17 == 0)
        {
            level18Collider.active = false;
        }
        //---------------------------------------------------------------
        if (levelReached18 == 18)
        {
            level19Collider.active = true;
        }
        else if (levelReached18 == 0)
        {
            level19Collider.active = false;
        }
        //---------------------------------------------------------------
        if (levelReached19 == 19)
        {
            level20Collider.active = true;
        }
        else if (levelReached19 == 0)
        {
            level20Collider.active = false;
        }
        //---------------------------------------------------------------
        if (levelReached20 == 20)
        {
            level21Collider.active = true;
        }
        else if (levelReached20 == 0)
        {
            level21Collider.active = false;
        }
        //---------------------------------------------------------------
        if (levelReached21 == 21)
        {
            level22Collider.active = true;
        }
        else if (levelReached21 == 0)
        {
            level22Collider.active = false;
        }
        //---------------------------------------------------------------
        if (levelReached22 == 22)
        {
            level23Collider.active = true;
        }
        else if (levelReached22 == 0)
        {
            level23Collider.active = false;
        }
        //---------------------------------------------------------------
        if (levelReached23 == 23)
        {
            // Level23_Unlocker writes 23 to SavedLevel23, so once Main reloads that value, this
            // branch opens level 24.
            level24Collider.active = true;
        }
        else if (levelReached23 == 0)
        {
            level24Collider.active = false;
        }
        //---------------------------------------------------------------
        if (levelReached24 == 24)
        {
            level25Collider.active = true;
        }
        else if (levelReached24 == 0)
        {
            level25Collider.active = false;
        }
        //---------------------------------------------------------------
        if (levelReached25 == 25)
        {
            // The pattern holds through the end: a field of 25 opens level 26, and 0 hides it.
            level26Collider.active = true;
        }
        else if (levelReached25 == 0)
        {
            level26Collider.active = false;
        }
        //---------------------------------------------------------------
        if (levelReached26 == 26)
        {
            level27Collider.active = true;
        }
        else if (levelReached26 == 0)
        {
            level27Collider.active = false;
        }
        //---------------------------------------------------------------
        if (levelReached27 == 27)
        {
            level28Collider.active = true;
        }
        else if (levelReached27 == 0)
        {
            level28Collider.active = false;
        }
        //---------------------------------------------------------------
        if (levelReached28 == 28)
        {
            level29Collider.active = true;
        }
        else if (levelReached28 == 0)
        {
            // Last branch that can hide an object; level29Collider stays hidden while
            // levelReached28 is 0.
            level29Collider.active = false;
        }
        //---------------------------------------------------------------
        if (levelReached29 == 29)
        {
            // This check has no branch for 0, so once set active, level30Collider is never
            // deactivated by Update even if levelReached29 later changes.
            level30Collider.active = true;
        }
        //---------------------------------------------------------------------------NEXT LEVEL AREA--------------------------
        if (Input.GetMouseButtonDown(0))
        {
            // GetMouseButtonDown(0) is true only in the frame the left button goes down, so
            // holding it does not repeat the load. Camera.main is the first enabled camera tagged
            // MainCamera, and the ray goes from it through the cursor position.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();
            // Raycast reports only the nearest hit within 20 units and fills hit only when it
            // returns true, so hit is read solely in this branch. Objects left inactive above have
            // no active colliders and cannot be hit.
            if (Physics.Raycast(ray, out hit, 20))  // this is the area they can click 20 units in distance
            {
                // The scene is picked from the hit collider's GameObject name by exact,
                // case-sensitive comparison; a collider named Level1Star, say, would match
                // nothing.
                if (hit.collider.name == "level1star")
                {
                    // Loading by name requires the scene to be included in the build settings.
                    Application.LoadLevel("DukesArea1");

                }
                if (hit.collider.name == "level2star")
                {
                    // Levels 1 to 3 use scenes named DukesAreaN.
                    Application.LoadLevel("DukesArea2");

                }
                //-------------------
                if (hit.collider.name == "level3star")
                {
                    Application.LoadLevel("DukesArea3");

                }
                //-------------------
                if (hit.collider.name == "level4star")
                {
                    // level4star breaks the numbering and loads the fullgameadvert scene rather
                    // than a level 4 scene.
                    Application.LoadLevel("fullgameadvert");

                }
                //-------------------
                if (hit.collider.name == "level5star")
                {
                    // From level 5 the scene names switch to the DukeslevelN form, e.g.
                    // level12star loads Dukeslevel12.
                    Application.LoadLevel("Dukeslevel5");

                }
                //-------------------
                if (hit.collider.name == "level6star")
                {
                    Application.LoadLevel("Dukeslevel6");
                }
                //-------------------
                if (hit.collider.name == "level7star")
                {
                    Application.LoadLevel("Dukeslevel7");
                }
                //-------------------
                if (hit.collider.name == "level8star")
                {
                    Application.LoadLevel("Dukeslevel8");
                }
                //-------------------
                if (hit.collider.name == "level9star")
                {
                    Application.LoadLevel("Dukeslevel9");
                }
                //-------------------
                if (hit.collider.name == "level10star")
                {
                    Application.LoadLevel("Dukeslevel10");
                }
                //-------------------
                if (hit.collider.name == "level11star")
                {
                    Application.LoadLevel("Dukeslevel11");
                }
                //-------------------
                if (hit.collider.name == "level12star")
                {
                    Application.LoadLevel("Dukeslevel12");
                }
                //-------------------
                if (hit.collider.name == "level13star")
                {
                    Application.LoadLevel("Dukeslevel13");
                }
                //-------------------
                if (hit.collider.name == "level14star")
                {
                    Application.LoadLevel("Dukeslevel14");
                }
                //-------------------
                if (hit.collider.name == "level15star")
                {
                    Application.LoadLevel("Dukeslevel15");
                }
                //-------------------
                if (hit.collider.name == "level16star")
                {
                    Application.LoadLevel("Dukeslevel16");
                }
                //-------------------
                if (hit.collider.name == "level17star")
                {
                    Application.LoadLevel("Dukeslevel17");
                }
                //-------------------
                if (hit.collider.name == "level18star")
                {
                    Application.LoadLevel("Dukeslevel18");
                }
                //-------------------
                if (hit.collider.name == "level19star")
                {
                    Application.LoadLevel("Dukeslevel19");
                }
                //-------------------
                if (hit.collider.name == "level20star")
                {
                    Application.LoadLevel("Dukeslevel20");
                }
                //-------------------
                if (hit.collider.name == "level21star")
                {
                    Application.LoadLevel("Dukeslevel21");
                }
                //-------------------
                if (hit.collider.name == "level22star")
                {
                    // level22star loads Dukeslevel22; in every check from here on, the scene
                    // number matches the star's number.
                    Application.LoadLevel("Dukeslevel22");
                }
                //-------------------
                if (hit.collider.name == "level23star")
                {
                    Application.LoadLevel("Dukeslevel23");
                }
                //-------------------
                if (hit.collider.name == "level24star")
                {
                    Application.LoadLevel("Dukeslevel24");
                }
                //-------------------
                if (hit.collider.name == "level25star")
                {
                    Application.LoadLevel("Dukeslevel25");
                }
                //-------------------
                if (hit.collider.name == "level25star")
                {
                    Application.LoadLevel("Dukeslevel25");
                }
                //-------------------
                if (hit.collider.name == "level26star")
                {
                    Application.LoadLevel("Dukeslevel26");
                }
                //-------------------
                if (hit.collider.name == "level27star")
                {
                    Application.LoadLevel("Dukeslevel27");
                }
                //-------------------
                if (hit.collider.name == "level28star")
                {
                    Application.LoadLevel("Dukeslevel28");
                }
                //-------------------
                if (hit.collider.name == "level29star")
                {
                    Application.LoadLevel("Dukeslevel29");
                }
                //-------------------
                if (hit.collider.name == "level30star")
                {
                    // A hit on any object whose name matches none of these checks loads nothing,
                    // and the menu stays.
                    Application.LoadLevel("Dukeslevel30");
                }

            }
        }
    }
    /// <summary>
    /// Copies the saved progress into the levelReached fields that Update reads; until it runs,
    /// Update works from the inspector values. GetInt returns 0 for a key never written. On a new
    /// install every field is therefore 0, so Update leaves level 1 open, hides levels 2 to 29 and
    /// leaves level 30 as placed in the scene.
    /// </summary>
    public void Main()
    {
        levelReached1 = PlayerPrefs.GetInt("SavedLevel1"); //this loads existing data from save.
        // Keys follow the form SavedLevelN. Level2_Unlocker writes SavedLevel2 with 2, which
        // Update matches to open level 3.
        levelReached2 = PlayerPrefs.GetInt("SavedLevel2");
        levelReached3 = PlayerPrefs.GetInt("SavedLevel3");
        levelReached4 = PlayerPrefs.GetInt("SavedLevel4");
        levelReached5 = PlayerPrefs.GetInt("SavedLevel5");
        levelReached6 = PlayerPrefs.GetInt("SavedLevel6");
        levelReached7 = PlayerPrefs.GetInt("SavedLevel7");
        levelReached8 = PlayerPrefs.GetInt("SavedLevel8");
        levelReached9 = PlayerPrefs.GetInt("SavedLevel9");
        levelReached10 = PlayerPrefs.GetInt("SavedLevel10");
        levelReached11 = PlayerPrefs.GetInt("SavedLevel11");
        levelReached12 = PlayerPrefs.GetInt("SavedLevel12");
        levelReached13 = PlayerPrefs.GetInt("SavedLevel13");
        levelReached14 = PlayerPrefs.GetInt("SavedLevel14");
        levelReached15 = PlayerPrefs.GetInt("SavedLevel15");
        levelReached16 = PlayerPrefs.GetInt("SavedLevel16");
        levelReached17 = PlayerPrefs.GetInt("SavedLevel17");
        levelReached18 = PlayerPrefs.GetInt("SavedLevel18");
        levelReached19 = PlayerPrefs.GetInt("SavedLevel19");
        levelReached20 = PlayerPrefs.GetInt("SavedLevel20");
        levelReached21 = PlayerPrefs.GetInt("SavedLevel21");
        levelReached22 = PlayerPrefs.GetInt("SavedLevel22");
        // SavedLevel23 is the key Level23_Unlocker writes.
        levelReached23 = PlayerPrefs.GetInt("SavedLevel23");
        levelReached24 = PlayerPrefs.GetInt("SavedLevel24");
        levelReached25 = PlayerPrefs.GetInt("SavedLevel25");
        levelReached26 = PlayerPrefs.GetInt("SavedLevel26");
        levelReached27 = PlayerPrefs.GetInt("SavedLevel27");
        levelReached28 = PlayerPrefs.GetInt("SavedLevel28");
        levelReached29 = PlayerPrefs.GetInt("SavedLevel29");
        levelReached30 = PlayerPrefs.GetInt("SavedLevel30");

    }


}
