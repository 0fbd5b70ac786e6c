// Stand-in for 2D Toolkit's button (tk2dButton): a small working replacement. On a press it sends
// the message TouchDown, on the release TouchUp, to its target object, with the argument when one
// is given. The engine gives mouse presses only to enabled behaviours, so a disabled button sends
// nothing.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string TouchDown;
    public string TouchUp;
    public object argument;

    void OnMouseDown() { Send(TouchDown); }
    void OnMouseUp() { Send(TouchUp); }

    void Send(string message)
    {
        if (!string.IsNullOrEmpty(message)) targetObject.SendMessage(message, argument);
    }
}
