namespace Sh.UnityUI
{

/// <summary>
/// A part of a view that a skin switches on when the skin activates.
/// </summary>
public interface ISkinProvider
{
    void Activate();
}

}
