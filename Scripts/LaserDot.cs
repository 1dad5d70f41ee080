/*
 * Moves this object each frame to where the main camera's mouse ray meets a plane through
 * TargetTransform, facing its forward axis. The plane is built once in Awake, so later moves of
 * the target are ignored.
 */
using System;
using UnityEngine;

[Serializable]
public class LaserDot : MonoBehaviour
{
    public Transform TargetTransform;
    Vector3 TargetNormal;
    Vector3 TargetPos;
    Camera mainCamera;
    Transform cursorObject;
    Plane targetPlane;

    public void Awake()
    {
        mainCamera = Camera.main;
        cursorObject = transform;
        TargetNormal = TargetTransform.forward;
        TargetPos = TargetTransform.position;
        targetPlane = new Plane(TargetNormal, TargetPos);
    }

    public void Start()
    {
    }

    public void Update()
    {
        var mousePosition = Input.mousePosition;
        var mouseWorldPos = ScreenPointToWorldPointOnPlane(
            mousePosition, targetPlane, mainCamera
        );
        // Shifts the dot 0.01 units along negative world z, whatever the plane's normal is.
        cursorObject.position = mouseWorldPos - new Vector3(0, 0, 0.01f);
        print(mouseWorldPos);
    }

    public static Vector3 ScreenPointToWorldPointOnPlane(
        Vector3 screenPoint, Plane plane, Camera camera
    ) {
        var ray = camera.ScreenPointToRay(screenPoint);
        return PlaneRayIntersection(plane, ray);
    }

    // turns a ray into a point on plane
    public static Vector3 PlaneRayIntersection(Plane plane, Ray ray)
    {
        float dist;
        // Raycast gives the distance along the ray, and GetPoint walks the ray direction by that
        // amount.
        plane.Raycast(ray, out dist);
        return ray.GetPoint(dist);
    }
    public void Main()
    {
    }

}
