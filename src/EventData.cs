/*
 * Holds one event's data string with click-wait and item-gain settings.
 */
using UnityEngine;

public class EventData
{
    public string data;
    public bool clickWaitFlag = false;
    public bool itemGet       = false;
    public int getItemNumber  = 0;
}
