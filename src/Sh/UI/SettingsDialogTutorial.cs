/*
 * Runs only the base settings setup in Awake and teardown in OnDestroy.
 */
namespace Sh.UI
{
    public class SettingsDialogTutorial : SettingsDialogBase
    {
        void Awake()
        {
            AwakeBase();
        }

        void OnDestroy()
        {
            OnDestroyBase();
        }
    }   
}
