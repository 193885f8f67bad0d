/*
 * Keeps a static publish-subscribe hub: each event name maps to a multicast delegate, and Send
 * wraps the payload in an Event and invokes every handler under that name.
 */
using System;
using System.Collections.Generic;

public static class Dispatch
{
	public class Event
	{
		public object value;

		/// <summary>
		/// A payload that is not a Dictionary&lt;string, object&gt; throws InvalidCastException
		/// here, and a missing key throws KeyNotFoundException.
		/// </summary>
		public object this[string key] => ((Dictionary<string, object>)value)[key];
	}

	private static readonly Dictionary<string, Action<Event>> _handlers = new();

	public static void Listen(string name, Action<Event> handler)
	{
		// A new name gives null, and null plus a handler is just that handler.
		_handlers[name] = _handlers.GetValueOrDefault(name) + handler;
	}

	public static void Remove(string name, Action<Event> handler)
	{
		_handlers[name] = _handlers.GetValueOrDefault(name) - handler;
	}

	public static void Send(string name, object value)
	{
		_handlers.GetValueOrDefault(name)?.Invoke(new Event { value = value });
	}
}
