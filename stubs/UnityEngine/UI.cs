// Stand-in for Unity's uGUI (not Unity itself): a Text holds its string, a Button its
// interactable flag and the handler that the host wires to it, as the scene did.
using System;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
		public readonly ButtonClickedEvent onClick = new ButtonClickedEvent();

		public class ButtonClickedEvent
		{
			Action handlers;
			public void AddListener(Action call) { handlers += call; }
			public void Invoke() { handlers?.Invoke(); }
		}
	}
}
