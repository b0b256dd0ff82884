// Stand-in for TextMesh Pro: a text and an input field whose text raises onValueChanged.
using UnityEngine;
using UnityEngine.Events;

namespace TMPro
{
    public class TMP_Text : Behaviour
    {
        public string text = "";

        public void SetText(string sourceText, bool syncTextInputBox = true) => text = sourceText;
    }

    public class TMP_InputField : Behaviour
    {
        [SerializeField] string m_Text = "";
        public OnChangeEvent onValueChanged = new OnChangeEvent();

        public string text
        {
            get => m_Text;
            set
            {
                if (m_Text == value)
                    return;
                m_Text = value;
                onValueChanged.Invoke(value);
            }
        }

        public class OnChangeEvent : UnityEvent<string> { }
    }
}
