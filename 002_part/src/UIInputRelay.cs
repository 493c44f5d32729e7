using UnityEngine;

// When a button event occurs, this will pass on the message to another object
public class UIInputRelay : MonoBehaviour {
	/// <summary>
	/// Press and hover events are dropped silently when no receiver is set or the receiver lacks a
	/// matching method.
	/// </summary>
	public MonoBehaviour receiver;
	
	protected void OnPress(bool _isPressed) {
	    if (receiver != null) {
	        receiver.SendMessage(RPCs.Pressed, _isPressed, SendMessageOptions.DontRequireReceiver);
	    }
	}
	
	protected void OnHover(bool _isHovering) {
	    if (receiver != null) {
	        receiver.SendMessage(RPCs.Hovering, _isHovering, SendMessageOptions.DontRequireReceiver);
	    }
	}
}
