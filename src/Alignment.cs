/*
 * Seven placement choices: None, plus four corners and middle top or bottom.
 */
using UnityEngine;

#region Enums

public enum Alignment   
{  
    None,
    LeftTop,
    RightTop,
    LeftBot,
    RightBot,
    MiddleTop,
    MiddleBot
}

#endregion
