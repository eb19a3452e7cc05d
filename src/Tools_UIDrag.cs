/*
 * Turns a horizontal drag on a UI element into one left or right callback fired on release: OnDrag
 * records the sign of the x movement, and OnPress(false) runs the matching action and then clears
 * both flags.
 */
using System;
using UnityEngine;

public class Tools_UIDrag : MonoBehaviour
{
    private bool isLeft, isRight;
    private Action action_MoveLeft, action_MoveRight;
    private void Start()
    {
    }

    public void SetAction(Action left, Action right)
    {
        action_MoveLeft = left;
        action_MoveRight = right;
    }

    private void OnDrag(Vector2 v2)
    {
        if (v2.x < 0)
        {
            isLeft = true;
        }
        else if (v2.x > 0)
        {
            isRight = true;
        }
    }

    private void OnPress(bool isPressed)
    {
        if(!isPressed)
        {
            // If a single drag moved both ways, only the left action runs.
            if (isLeft)
            {
                if (action_MoveLeft != null) action_MoveLeft();
            } 
            else if(isRight)
            {
                if (action_MoveRight != null) action_MoveRight();
            }

            isLeft = false;
            isRight = false;
        }
    }
}
