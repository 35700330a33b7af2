using UnityEngine;

/// <summary>
/// Subclasses that override Start or OnDestroy must call the base versions, or the receiver is
/// never registered or never removed.
/// </summary>
public abstract class NativeEditBoxReceiver : MonoBehaviour
{
    private int _receiverId;

    public abstract void ReceiveMessageFromNative (SimpleJSON.JSONNode jsonMsg);

    protected virtual void Start ()
    {
        // Until Start runs, _receiverId is still 0, so any message sent earlier goes out with id
        // 0.
        _receiverId = Sh.Main.Instance.NativeEditBoxHandler.RegisterAndGetReceiverId(this);
    }

    protected virtual void OnDestroy ()
    {
        Sh.Main.Instance.NativeEditBoxHandler.RemoveReceiver(_receiverId);
    }

    protected void SendMessageToNative (SimpleJSON.JSONNode jsonMsg)
    {
        Sh.Main.Instance.NativeEditBoxHandler.SendMessageToNative(_receiverId, jsonMsg);
    }
}
