/*
 * When a collider enters this object's trigger, its tag selects one of seven building sprites for
 * BuildingName's Image, and any exit restores the campus sprite. Each tag maps to an index through
 * a dictionary, and a switch on that index picks the sprite.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class ObjectDetect3 : MonoBehaviour
{

    public GameObject BuildingName;
    public Sprite BeijingCampus;

    public Sprite Build_Admin;
    public Sprite Build_A;
    public Sprite Build_B;
    public Sprite Build_C;
    public Sprite Build_E;
    public Sprite Build_T01;
    public Sprite Build_T02;
    private Image myImageComponent;

    // Use this for initialization
    void Start()
    {

        myImageComponent = BuildingName.GetComponent<Image>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        string tag = other.tag;
        int index;

        if(tag!=null)
        {
            // Rebuilt on every enter. Indexes 0 to 6 must stay in step with the switch cases
            // below.
            Dictionary<string, int> tagIndex = new Dictionary<string, int>
            {
                { "BuildingA", 0 },
                { "BuildingB", 1 },
                { "BuildingC", 2 },
                { "BuildingE", 3 },
                { "T01", 4 },
                { "T02", 5 },
                { "Admin", 6 }
            };
            // Unknown tags fail the lookup and leave the sprite as it was. For example, "T02"
            // gives 5, which shows Build_T02.
            if (tagIndex.TryGetValue(tag, out index))
            {
                switch (index)
                {
                    case 0: myImageComponent.sprite = Build_A; break;
                    case 1: myImageComponent.sprite = Build_B; break;
                    case 2: myImageComponent.sprite = Build_C; break;
                    case 3: myImageComponent.sprite = Build_E; break;
                    case 4: myImageComponent.sprite = Build_T01; break;
                    case 5: myImageComponent.sprite = Build_T02; break;
                    case 6: myImageComponent.sprite = Build_Admin; break;
                }
            }
        }
        }


        void OnTriggerExit(Collider other)
        {
            // Called for any collider leaving, even one whose tag set no sprite.
            myImageComponent.sprite = BeijingCampus;
        }
    }
