/*
 * Update variant: after the base text and checkbox reset, it shows or hides the short-info link
 * container.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
public class TermsAndPoliciesUpdateContent : TermsAndPoliciesUpdateContentBase
{

    [SerializeField]
    RectTransform _shortInfoContainer;

    public void Init(string contentText, bool shortLinkEnabled)
    {
        Init(contentText);
        _shortInfoContainer.gameObject.SetActive(shortLinkEnabled);
    }
}
}
