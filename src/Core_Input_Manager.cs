using UnityEngine;

public enum MouseEventType : byte
{
    IsClicked,
    IsNotClicked,
    IsHover,
    IsNotHover,
    IsDragged,
    IsNotDragged,
    IsNotValidTrigger
}

public enum MouseStaus
{
    Down,
    Drag,
    Up
}

public enum ButtonType
{
    leftMouse,
    rightMouse,
    none
}
