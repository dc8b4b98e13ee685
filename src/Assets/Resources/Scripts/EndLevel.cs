/*
 * Counts creatures that reach this exit and flags the level finished once every creature is
 * accounted for. Start sets the per-scene target and total from the loaded scene name.
 * OnTriggerStay counts and destroys creatures that come close enough. Update compares dead plus
 * saved against the total; deadCount is only read here.
 */
using UnityEngine;

[System.Serializable]
public class EndLevel : MonoBehaviour {


    public int deadCount;
    public int savedCount;
    public int gotToSaveCount;
    public int maxCount;
    public string currentLvl;
    public bool gameFinished;


    public void Start()
    {
        currentLvl = Application.loadedLevelName;

        // A scene name not listed leaves both counts at 0, so Update sets gameFinished on its
        // first frame.
        switch (currentLvl)
        {
            case "A1Lvl1":
            case "A1Lvl2":
            case "A1Lvl3":
            case "A1Lvl4":
            case "A1Lvl5":
            case "A1Lvl6":
                gotToSaveCount = 1;
                maxCount = 3;
                break;
            case "A1Lvl7":
            case "A1Lvl8":
            case "A1Lvl9":
            case "A1Lvl10":
            case "A1Lvl11":
            case "A1Lvl12":
                gotToSaveCount = 2;
                maxCount = 3;
                break;
            case "A1Lvl13":
            case "A1Lvl14":
            case "A1Lvl15":
            case "A1Lvl16":
            case "A1Lvl17":
                gotToSaveCount = 2;
                maxCount = 5;
                break;
            case "A1Lvl18":
                gotToSaveCount = 2;
                maxCount = 4;
                break;
            case "A1Lvl19":
            case "A1Lvl20":
                gotToSaveCount = 3;
                maxCount = 5;
                break;
            case "A1Lvl21":
                gotToSaveCount = 3;
                maxCount = 6;
                break;
            case "A1Lvl22":
            case "A1Lvl23":
            case "A1Lvl24":
                gotToSaveCount = 3;
                maxCount = 5;
                break;
            case "A1LvlB1":
            case "A1LvlB2":
                gotToSaveCount = 1;
                maxCount = 10;
                break;
            case "A1LvlB3":
            case "A1LvlB4":
                gotToSaveCount = 1;
                maxCount = 15;
                break;
        }

    }

    public void Update()
    {
        // Exact equality: with maxCount 3, one dead and two saved gives 3 and the level ends.
        // Nothing here sets gameFinished back to false.
        if (maxCount == deadCount + savedCount)
            gameFinished = true;
        
    }

    public void OnTriggerStay(Collider creature)
    {
        if (creature.tag == "creature")
        {
            // As a trigger the creature's collider no longer gets pushed back by other colliders,
            // so it can move on toward the centre.
            creature.collider.isTrigger = true;
            float distance = Vector3.Distance(transform.position, creature.transform.position);
            // Only a creature within 1.02 units of this object's centre is saved; one nearer the
            // edge keeps firing this each frame until it gets closer. Destroying it right after
            // counting keeps it from being counted twice.
            if (distance < 1.02f)
            {

                savedCount++;
                Destroy(creature.gameObject);

            }
        }
    }
}
