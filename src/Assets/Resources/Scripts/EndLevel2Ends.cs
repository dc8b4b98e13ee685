/*
 * Counts a creature as saved once it comes within 1.02 units of this trigger's centre, adding one
 * to savedCount on the GameController object's EndLevel and destroying the creature.
 */
using UnityEngine;

[System.Serializable]
public class EndLevel2Ends : MonoBehaviour {
	
    public GameObject end;


    public void Start()
    {
        end = GameObject.FindGameObjectWithTag("GameController");
    }

    public void OnTriggerStay(Collider creature)
    {
        if (creature.tag == "creature")
        {
            creature.collider.enabled = true;
            float distance = Vector3.Distance(transform.position, creature.transform.position);
            // OnTriggerStay repeats while the two overlap, so a creature that enters farther away
            // is counted once it moves close enough.
            if (distance < 1.02f)
            {
                
                ((EndLevel)end.GetComponent(typeof(EndLevel))).savedCount++;
                Destroy(creature.gameObject);
            }
        }
    }

}
