// Stand-in for Unity's UI (namespace UnityEngine.UI): Text and Button, with the click event the
// host wires (namespace UnityEngine.Events). Nothing is drawn.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call)
		{
			listeners.Add(call);
		}

		public void Invoke()
		{
			listeners.ForEach(call => call());
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
		public UnityEvent onClick { get; } = new UnityEvent();
	}
}
