// Stand-in for the native edit box plugin (a device keyboard): with no native side, the box edits through the engine's InputField on its object, as the plugin does off device.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(InputField))]
public class NativeEditBox : NativeEditBoxReceiver
{
	private InputField _inputField;

	public InputField InputField { get { return _inputField != null ? _inputField : (_inputField = GetComponent<InputField>()); } }

	public string Text { get { return InputField.text; } set { InputField.text = value; } }

	public void SetVisible(bool visible) { InputField.enabled = visible; }

	public void SetFocus(bool focus)
	{
		if (focus) InputField.ActivateInputField();
		else InputField.DeactivateInputField();
	}

	public void SetCharactersLimit(int limit) { InputField.characterLimit = limit; }

	// The native box would be moved over the field; there is none.
	public void UpdateNativeRect() { }

	public override void ReceiveMessageFromNative(SimpleJSON.JSONNode jsonMsg) { }
}

// Stand-in for the plugin's message handler: it registers the receivers; there is no native side to send to or to show a keyboard.
public class NativeEditBoxHandler : MonoBehaviour
{
	private readonly Dictionary<int, NativeEditBoxReceiver> _receivers = new Dictionary<int, NativeEditBoxReceiver>();
	private int _nextReceiverId;

	public event Action<bool, Rect> OnShowKeyboard;

	public int RegisterAndGetReceiverId(NativeEditBoxReceiver receiver)
	{
		int id = ++_nextReceiverId;
		_receivers[id] = receiver;
		return id;
	}

	public void RemoveReceiver(int receiverId) { _receivers.Remove(receiverId); }

	public void SendMessageToNative(int senderId, SimpleJSON.JSONNode jsonMsg) { }
}
