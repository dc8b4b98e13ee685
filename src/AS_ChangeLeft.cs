using System;
using UnityEngine;

[Serializable]
public class AS_ChangeLeft : MonoBehaviour
{
    public GameObject above;
    
    /// <summary>
    /// Any collider entering removes the linked above object, whatever its tag; only the snap below
    /// checks for the creature tag.
    /// </summary>
    public virtual void OnTriggerEnter(Collider creature)
    {
        Destroy(above);
    }

    public virtual void OnTriggerStay(Collider creature)
    {
        if ((creature.tag == "creature"))
        {
            float distance = Vector3.Distance(transform.position, creature.transform.position);
            // Within 0.3 units the creature is rotated to Euler (0, 90, 90) and snapped to this
            // marker's rounded x and y. The marker then destroys itself so the snap happens once.
            if ((distance < 0.3f))
            {
                Quaternion creatureRot = creature.gameObject.transform.rotation;
                creatureRot.eulerAngles = new Vector3(0f, 90f, 90f);
                creature.gameObject.transform.rotation = creatureRot;
                float newStep = Mathf.Round(transform.position.x);
                creature.transform.position = new Vector3(newStep, creature.transform.position.y, creature.transform.position.z);
                float newStepY = Mathf.Round(transform.position.y);
                creature.transform.position = new Vector3(creature.transform.position.x, newStepY, creature.transform.position.z);
                Destroy(gameObject);
            }
        }
    }
}
