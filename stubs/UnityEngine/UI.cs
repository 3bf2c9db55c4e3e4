// Stand-in for the Unity engine: UnityEvent and the UI components the scripts in src/ use. It is not
// Unity; see README.md.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);

        public void Invoke()
        {
            foreach (var call in listeners.ToArray())
            {
                call();
            }
        }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) => listeners.Add(call);

        public void Invoke(T0 arg0)
        {
            foreach (var call in listeners.ToArray())
            {
                call(arg0);
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Selectable : MonoBehaviour
    {
        [SerializeField] bool m_Interactable = true;

        /// <summary>
        /// Only stores the flag; Unity's Selectable also refreshes its visual state when the flag
        /// is set.
        /// </summary>
        public bool interactable { get => m_Interactable; set => m_Interactable = value; }
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }

        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
    }

    public class Text : MonoBehaviour
    {
        [SerializeField] string m_Text = "";

        /// <summary>
        /// Setting null stores null in this stub, whereas Unity's Text stores an empty string.
        /// </summary>
        public string text { get => m_Text; set => m_Text = value; }
    }

    public class Image : MonoBehaviour
    {
        [SerializeField] Sprite m_Sprite;

        public Sprite sprite { get => m_Sprite; set => m_Sprite = value; }
    }

    /// <summary>value is kept between minValue and maxValue; onValueChanged runs when it changes.</summary>
    public class Slider : Selectable
    {
        [SerializeField] float m_MinValue;
        [SerializeField] float m_MaxValue = 1f;
        [SerializeField] float m_Value;

        public class SliderEvent : UnityEvent<float> { }

        public SliderEvent onValueChanged { get; } = new SliderEvent();

        public float minValue { get => m_MinValue; set { m_MinValue = value; Set(m_Value); } }
        public float maxValue { get => m_MaxValue; set { m_MaxValue = value; Set(m_Value); } }
        public float value { get => m_Value; set => Set(value); }

        void Set(float input)
        {
            input = Mathf.Clamp(input, m_MinValue, m_MaxValue);
            if (input != m_Value)
            {
                m_Value = input;
                onValueChanged.Invoke(input);
            }
        }
    }

    /// <summary>onValueChanged runs when isOn changes.</summary>
    public class Toggle : Selectable
    {
        [SerializeField] bool m_IsOn = true;

        public class ToggleEvent : UnityEvent<bool> { }

        public ToggleEvent onValueChanged { get; } = new ToggleEvent();

        public bool isOn
        {
            get => m_IsOn;
            set
            {
                if (value != m_IsOn)
                {
                    m_IsOn = value;
                    onValueChanged.Invoke(value);
                }
            }
        }
    }
}
