/*
 * Wraps a typed value in event args and reports one boolean result before destroying the object.
 */
using System;
using UnityEngine;

public class EventArgs<T> : EventArgs
{
	// Constructor
	public EventArgs(T value)
	{
		Value = value;
	}
	
	// Properties
	public T Value { get; private set; }
}

public class IxdalorGameObject : MonoBehaviour
{
	public event EventHandler<EventArgs<bool>> Success;
    public void OnSuccess(string message)
    {
        if (Success != null) {
            // Only the exact, case-sensitive string "true" gives true; any other message, null
            // included, gives false.
            Success(this, new EventArgs<bool>(message == "true"));
        }
        // The object is destroyed whether or not a handler is attached.
        Destroy(gameObject);
    }
}
