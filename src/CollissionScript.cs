/*
 * Counts the colliders under check_component that enter this object's 2D trigger and, once all
 * have been counted, finishes a scene step after a delay. Each matching collider's object is faded
 * with iTween and can spawn a particle prefab. Its Collider2D is then destroyed, so it counts only
 * once. Process_Complete then uses ScriptNumber to shut down the drag component on remove_drag and
 * call the next ToolN method on OtherGameObject's scene controller.
 */
using UnityEngine;

public class CollissionScript : MonoBehaviour
{
    public int ScriptNumber = 1;
    public GameObject OtherGameObject;
    public GameObject Particles;
    
    public float Alpha_Value;
    
    public float itween_time = 2;
    public float itween_delay;
    public int CollisionCounterLimit;
    int collisionCounter;
    public float call_to_fucntion_time = 3;
    public GameObject check_component;

    public GameObject remove_drag;
    void Start()
    {
        // Overwrites any Inspector value, counting a collider on check_component itself as well as
        // those on its descendants: a parent with four child colliders gives 4. check_component
        // must be assigned before Start.
        CollisionCounterLimit = check_component.GetComponentsInChildren<Collider2D>().Length;
        
        collisionCounter = 0;
    }

    // Update is called once per frame
    void Update()
     {
     

    }

    void OnTriggerEnter2D(Collider2D other)
    {


        if (check_component)
        {
            // IsChildOf is also true for check_component itself, so a collider on the root counts
            // too.
            if (other.gameObject.transform.IsChildOf(check_component.transform) == true)
            {
                
                // Fades the entered object's alpha to Alpha_Value over itween_time seconds after
                // itween_delay.
                iTween.ColorTo(other.gameObject, iTween.Hash("a", Alpha_Value, "time", itween_time, "delay", itween_delay, "oncomplete", "not", "oncompletetarget", this.gameObject));
                
                if (Particles)
                {
                    GameObject particleObject = Instantiate(Particles, other.gameObject.transform.position, Quaternion.identity) as GameObject;
                    // The prefab's root must have a Renderer; sorting order 100 draws it above
                    // sprites with lower orders in its layer.
                    particleObject.GetComponent<Renderer>().sortingOrder = 100;
                }

                // Destroys only the Collider2D component, not its object, so the same collider can
                // never trigger again or be counted twice.
                Destroy(other);


                collisionCounter++;
               

                // Equality fires once because the counter only grows: with a limit of 4, the
                // fourth distinct collider schedules Process_Complete call_to_fucntion_time
                // seconds later.
                if (collisionCounter == CollisionCounterLimit) {
                    Invoke("Process_Complete", call_to_fucntion_time);
                }
            }
        }
        Debug.Log(collisionCounter);
    }
    void Process_Complete()
    {
        // Cases 0 to 3 drive a Third_Scene step, 4 to 6 a Five_Scene step and 7 an Eight_Scirpt
        // step; any other value only logs. OtherGameObject must carry the matching controller.
        switch (ScriptNumber) {
            
            case 0:
                Debug.Log("why?");
                // OnMouseUp runs first, while the drag component still exists, so the object is
                // released and its effects stopped before removal.
                remove_drag.GetComponent<Shower_Drag>().OnMouseUp();
                Destroy(remove_drag.GetComponent<Shower_Drag>());
                
                // Removes this script so later triggers are no longer counted.
                Destroy(this.gameObject.GetComponent<CollissionScript>());
                remove_drag.GetComponent<Particles_Run>().enabled = true;
                remove_drag.GetComponent<Up>().enabled = true;
                OtherGameObject.GetComponent<Third_Scene>().Tool1();
                break;
            case 1:

                remove_drag.GetComponent<Soup_Drag>().OnMouseUp();
                Destroy(remove_drag.GetComponent<Soup_Drag>());
                // Cases 1 and 2 also remove the dragged object's collider, so it can no longer be
                // clicked, and add Add_Collider_In_Component to check_component.
                Destroy(remove_drag.GetComponent<Collider2D>());
                Destroy(this.gameObject.GetComponent<CollissionScript>());
                check_component.AddComponent<Add_Collider_In_Component>();
                remove_drag.GetComponent<Up>().enabled = true;
                remove_drag.GetComponent<Particles_Run>().enabled = true;
                OtherGameObject.GetComponent<Third_Scene>().Tool2();

                break;
            case 2:
                remove_drag.GetComponent<Shower_Drag>().OnMouseUp();
                Destroy(remove_drag.GetComponent<Shower_Drag>());
                Destroy(remove_drag.GetComponent<Collider2D>());
                Destroy(this.gameObject.GetComponent<CollissionScript>());
                check_component.AddComponent<Add_Collider_In_Component>();
                remove_drag.GetComponent<Up>().enabled = true;
                remove_drag.GetComponent<Particles_Run>().enabled = true;
                OtherGameObject.GetComponent<Third_Scene>().Tool3();
                break;
            
            case 3:

                // Cloth_Drag.OnMouseUp returns the object to its press position, stops its audio
                // and moves the arrow back before the component is removed.
                remove_drag.GetComponent<Cloth_Drag>().OnMouseUp();
                Destroy(remove_drag.GetComponent<Cloth_Drag>());
                Destroy(this.gameObject.GetComponent<CollissionScript>());
                remove_drag.GetComponent<Up>().enabled = true;
                remove_drag.GetComponent<Particles_Run>().enabled = true;
                OtherGameObject.GetComponent<Third_Scene>().Tool4();
                break;

            case 4:
                Debug.Log("why?");
                if (remove_drag.GetComponent<Drag>() != null)
                {
               // Cases 4 to 7 skip the shutdown when no Drag remains, and they leave this script
               // in place.
               remove_drag.GetComponent<Drag>().Functionality_Off();
                    Destroy(remove_drag.GetComponent<Drag>());
                }
                OtherGameObject.GetComponent<Five_Scene>().Tool2();
                break;

            case 5:
                
                if (remove_drag.GetComponent<Drag>() != null)
                {
                    remove_drag.GetComponent<Drag>().Functionality_Off();
                    Destroy(remove_drag.GetComponent<Drag>());
                }
                OtherGameObject.GetComponent<Five_Scene>().Tool3();
                break;

            case 6:
                Debug.Log("why?");
                if (remove_drag.GetComponent<Drag>() != null)
                {
                    remove_drag.GetComponent<Drag>().Functionality_Off();
                    Destroy(remove_drag.GetComponent<Drag>());
                }
                OtherGameObject.GetComponent<Five_Scene>().Tool4();
                break;

            case 7:
                Debug.Log("why?");
                if (remove_drag.GetComponent<Drag>() != null)
                {
                    remove_drag.GetComponent<Drag>().Functionality_Off();
                    Destroy(remove_drag.GetComponent<Drag>());
                }
                OtherGameObject.GetComponent<Eight_Scirpt>().Tool2();
                break;

            default:
                Debug.Log("Script Number is out Of Range............");
                break;
        }
    }
}
