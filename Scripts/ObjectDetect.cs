/*
 * Swaps the sprite on BuildingName's Image when a tagged collider enters this object's trigger,
 * and restores the campus sprite when any collider exits. The Image is looked up once in Start and
 * reused by both trigger handlers.
 */
using UnityEngine;
using UnityEngine.UI;

public class ObjectDetect : MonoBehaviour {

    public GameObject BuildingName;
    public Sprite BeijingCampus;

    public Sprite Build_Hospital;
    public Sprite Build_Chen;
    public Sprite Build_T01;
    public Sprite Build_Admin;

    private Image myImageComponent;

    // Use this for initialization
    void Start ()     {
	    	
        myImageComponent = BuildingName.GetComponent<Image>();
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter(Collider other)
    {
        // Tags not listed here leave the current sprite unchanged.
        switch (other.tag)
        {
            case "Hospital":
                myImageComponent.sprite = Build_Hospital;
                break;
            case "Chen":
                myImageComponent.sprite = Build_Chen;
                break;
            case "T01":
                myImageComponent.sprite = Build_T01;
                break;
            case "Admin":
                myImageComponent.sprite = Build_Admin;
                break;

        }       
    }


    void OnTriggerExit(Collider other)
    {
        // Runs for every exiting collider, whatever its tag.
        myImageComponent.sprite = BeijingCampus;
    }




}
