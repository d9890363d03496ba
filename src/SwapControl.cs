/*
 * Turns pointer drags into one-shot swipe signals in four directions and publishes them through
 * static fields. A press records the start point. While the button is held, the axis with the
 * larger offset is tested against a 100-pixel threshold, and a direction that passes sets its move
 * flag once per press. Other scripts, such as SwapMotion, read and clear the move flags, and
 * releasing the button resets the per-press state.
 */
using UnityEngine;

public class SwapControl : MonoBehaviour {

    bool mouseDown = false;
    Vector3 Initial_Pos;

    float max_Diff_X, max_Diff_Y;

    public static bool moveLeft = false, moveRight = false, moveUp = false, moveDown = false;

    public static bool swordHit = false;
    /// <summary>
    /// These latch per direction for the rest of a press, so holding a swipe does not repeat the
    /// move, but one drag can still trigger the opposite direction in the same press.
    /// </summary>
    public static bool moveLeft_flag = false, moveRight_flag = false, moveUp_flag = false, moveDown_flag = false;
    public static float swapDistance = 0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (Input.GetMouseButtonDown(0))
        {
            swordHit = true;
            mouseDown = true;
            Initial_Pos = Input.mousePosition;
        }

        if (mouseDown)
        {
            max_Diff_X = Mathf.Abs(Input.mousePosition.x - Initial_Pos.x);
            max_Diff_Y = Mathf.Abs(Input.mousePosition.y - Initial_Pos.y);
            swapDistance = (Input.mousePosition - Initial_Pos).magnitude;
            // Ties go to the vertical branch. For example, start (200,300) and current (320,330)
            // give dx 120 against dy 30, and since 120 > 100 this sets moveRight.
            if (max_Diff_X > max_Diff_Y)
            {
                if (Input.mousePosition.x - Initial_Pos.x > 100 )
                {

                    if (!moveRight_flag)
                    {
                        moveRight = true;
                        moveRight_flag = true;
                    }
                }
                else if (Input.mousePosition.x - Initial_Pos.x < -100 )
                {
                    if (!moveLeft_flag)
                    {
                        moveLeft = true;
                        moveLeft_flag = true;
                    }
                }
            }
            else if (max_Diff_Y >= max_Diff_X)
            {
                if (Input.mousePosition.y - Initial_Pos.y > 100)
                {
                    if (!moveUp_flag)
                    {
                        moveUp = true;
                        moveUp_flag = true;
                    }
                    
                }
                else if (Input.mousePosition.y - Initial_Pos.y < -100)
                {
                    if (!moveDown_flag)
                    {
                        moveDown = true;
                        moveDown_flag = true;
                    }

                }
            }

        }

        if (Input.GetMouseButtonUp(0))
        {
            mouseDown = false;
            moveLeft_flag = false;
            moveRight_flag = false;
            moveUp_flag = false;
            moveDown_flag = false;
            swapDistance = 0;
        }
	}
}
