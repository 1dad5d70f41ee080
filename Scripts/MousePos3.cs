/*
 * Hides the system cursor and, each frame, centers the aim texture on the mouse while this
 * object's GUIText shows the raw mouse coordinates.
 */
using System;
using UnityEngine;

[Serializable]
public class MousePos3 : MonoBehaviour
{
    public GUITexture aim;
    int picW;
    int picH;

	public MousePos3()
	{
		picW = 60;
		picH = 60;
	}

    public void Awake()
    {
    }

    public void Start()
    {
        Cursor.visible = false;
    }

    public void Update()
    {
        var mousePosition = Input.mousePosition;
        // This is half the 60 by 60 image. Integer division rounds odd sizes down.
        var aimCenterX = picW / 2;
        var aimCenterY = picH / 2;

// display our mouse x, y on the screen
        GetComponent<GUIText>().text = mousePosition.ToString();

        var aimPositionX = mousePosition.x - aimCenterX;
        // pixelInset is a struct, so each edited copy is assigned back.
        var insetX = aim.pixelInset;
        insetX.x = aimPositionX;
        aim.pixelInset = insetX;
        var aimPositionY = mousePosition.y - aimCenterY;
        var insetY = aim.pixelInset;
        insetY.y = aimPositionY;
        aim.pixelInset = insetY;
    }

    public void OnGUI()
    {
    }

    public void Main()
    {
    }

}
