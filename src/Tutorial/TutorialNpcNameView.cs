using UnityEngine;
using UnityEngine.UI;

namespace Tutorial
{
    public class TutorialNpcNameView : MonoBehaviour
    {
        [SerializeField] private Text _nameText;
        [SerializeField] private RectTransform _nameRectTransform;
        [SerializeField] private RectTransform _centerRectTransform;
        private const float _nameFrameWidth = 443;
        private const float _allFrameMaxWidth = 1250; // Изменить, если нужно, чтоб занимало больше места
        private float _nameFrameWidthOffset = -10; // Изменить, если нужно добавить или убрать ширину

        public void SetNpcName(string npcName)
        {
            //Вообще-то это Tutorial, и в коде запрещены магические числа, но так, я считаю, - это делает код понятнее и читабельнее;
            _nameText.text = npcName;
            SetFrameLenght();
        }

        private void SetFrameLenght()
        {
            // Text width is set before the frames so the frames are sized to it.
            float nameTextWidth = _nameText.preferredWidth; //preferredWidth - это ширина нужная для умещения текста, чтобы он не обрезался
            _nameText.rectTransform.sizeDelta = new Vector2(nameTextWidth, _nameText.rectTransform.sizeDelta.y);

            // Name frame width is the fixed frame part plus the offset plus the text's preferred
            // width, e.g. 443 + (-10) + 200 = 633.
            _nameRectTransform.sizeDelta = new Vector2(_nameFrameWidth + _nameFrameWidthOffset + nameTextWidth,
                _nameRectTransform.sizeDelta.y);
            // The center part takes whatever remains of the 1250 total, e.g. 1250 - 633 = 617; a
            // long enough name makes this width negative.
            _centerRectTransform.sizeDelta = new Vector2(_allFrameMaxWidth - _nameRectTransform.sizeDelta.x,
                _centerRectTransform.sizeDelta.y);
        }
    }
}
