/*
 * A modal dialog that shows either the first-acceptance content or the update content. It
 * remembers the version it was initialized with. The three link buttons open localized URLs.
 * Continue passes the stored version to Accepted and then hides the dialog.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
public class TermsAndPoliciesDialog : BaseDialog
{
    [SerializeField]
    TermsAndPoliciesAcceptContent _acceptContent;
    [SerializeField]
    TermsAndPoliciesUpdateContent _updateContent;

    /// <summary>
    /// Receives the version from whichever Init ran last; if InitAccept and InitUpdate were never
    /// called, it receives null.
    /// </summary>
    public Action<string> Accepted;

    string _version;

    public override bool IsModal()
    {
        return true;
    }

    /// <summary>
    /// Only activates the accept panel and never deactivates the update panel, so the scene must
    /// start with both panels off.
    /// </summary>
    public void InitAccept(string version)
    {
        _version = version;

        _acceptContent.Init(Localization.Get("LID.PrivacyPolicy.Content.Accept"));
        _acceptContent.gameObject.SetActive(true);
    }

    public void InitUpdate(string version, bool showShortDescLink)
    {
        _version = version;

        // The version is inserted into the localized update text as a format argument.
        string contentText = Localization.Get("LID.PrivacyPolicy.Content.Update", version);
        _updateContent.Init(contentText, showShortDescLink);

        _updateContent.gameObject.SetActive(true);
    }

    public void TermsClicked()
    {
        Application.OpenURL(Localization.Get("LID.PrivacyPolicy.Links.Terms"));
    }

    public void PolicyClicked()
    {
        Application.OpenURL(Localization.Get("LID.PrivacyPolicy.Links.Policy"));
    }

    public void ShortDescClicked()
    {
        Application.OpenURL(Localization.Get("LID.PrivacyPolicy.Links.ShortInfo"));
    }

    public void ContinueClicked()
    {
        if (Accepted != null)
        {
            Accepted(_version);
        }
        Hide(false);
    }
}
}
