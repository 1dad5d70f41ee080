/*
 * Each frame, casts a ray from this camera through the point stored from Aim and moves LaserDot 30
 * units along that ray.
 */
using UnityEngine;

public class BuildingFind : MonoBehaviour
{
    public GameObject Aim;
    public GameObject LaserDot;

    private Vector3 AimPos;
    private Camera cam ;
    private Vector3 TargetPos;
    private float dist = 30f;


	// Use this for initialization
	void Start () {
        // Read only once, so later moves of Aim do not change the ray.
        AimPos = Aim.transform.position;
        cam = GetComponent<Camera>();
     }
	
	// Update is called once per frame
	void Update () {
        Ray ray = cam.ScreenPointToRay(AimPos);
        TargetPos = ray.origin + ray.direction * dist;
        LaserDot.transform.position = TargetPos;

        Debug.DrawRay(ray.origin , ray.direction*dist, Color.yellow);
    }            
}
