using System;

 #pragma warning disable
/// <summary>
/// Values run 0 to 6 in order; reordering changes stored numbers.
/// </summary>
[Serializable]
public enum ControlState
{
    WaitingForFirstTouch,
    WaitingForSecondTouch,
    MovingCharacter,
    WaitingForMovement,
    ZoomingCamera,
    RotatingCamera,
    WaitingForNoFingers
}
#pragma warning restore
