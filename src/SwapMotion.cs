/*
 * Moves this object sideways between three fixed lane x-positions in response to SwapControl's
 * left and right swipe signals, clearing each signal once it has been read.
 */
using UnityEngine;

public class SwapMotion : MonoBehaviour {

    public static float[] TrackPosition = { -2.73f, 0.63f, 3.79f };
    public static int Track_Index = 1;
    private float TargetPosition;
    // Use this for initialization
    void Start()
    {
        Track_Index = 1;
        TargetPosition = TrackPosition[Track_Index];
    }

    // Update is called once per frame
    void Update()
    {
        if (InputType.swapFlag)
        {
            if (SwapControl.moveRight)
            {
                // The index stays within 0..2, so a swipe toward the edge from an outer lane is
                // consumed without any move.
                if (Track_Index < 2)
                {
                    Track_Index ++;
                TargetPosition = TrackPosition[Track_Index];
                }
                SwapControl.moveRight = false;

            }
            else if (SwapControl.moveLeft)
            {
                if (Track_Index > 0)
                {
                    Track_Index--;
                    TargetPosition = TrackPosition[Track_Index];
                }
                SwapControl.moveLeft = false; 
            }

            // Each frame x moves 5×deltaTime of the remaining gap toward the target, about 8% at
            // 60 fps, so the object eases into the lane.
            transform.position = new Vector3(Mathf.Lerp(transform.position.x, TargetPosition,Time.deltaTime*5), transform.position.y, transform.position.z);
        }
        
    }
}
