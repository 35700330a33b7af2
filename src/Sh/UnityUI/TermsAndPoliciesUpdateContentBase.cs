/*
 * Shows the terms text and keeps Continue locked until the checkbox is ticked. Init resets it to
 * disabled, and each checkbox click flips it. The checkmark, interactable flag and desaturation
 * are always set together.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
public class TermsAndPoliciesUpdateContentBase : MonoBehaviour
{
    [SerializeField]
    Text _content;

    [SerializeField]
    GameObject _checkmark;

    [SerializeField]
    Button _continueButton;

    public void Init(string contentText)
    {
        _content.text = contentText;
        SetContinueButtonEnabled(false);
    }

    public void CheckboxClicked()
    {
        // The button's interactable flag doubles as the checkbox state, so no separate bool is
        // kept.
        SetContinueButtonEnabled(!_continueButton.interactable);
    }

    void SetContinueButtonEnabled(bool isEnabled)
    {
        _checkmark.SetActive(isEnabled);
        _continueButton.interactable = isEnabled;
        Desaturation.SetDesaturated(_continueButton.gameObject, !isEnabled);
    }
}
}
