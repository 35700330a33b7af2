/*
 * Declares an empty Unity component with no fields or behaviour.
 */
namespace Scripts.UnityUI.Dialogs.News
{
    using UnityEngine;
    public class ChatDialogPage : MonoBehaviour
    {
    }
}
