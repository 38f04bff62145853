/*
 * Pairs a display text with an arbitrary value, both fixed by the constructor.
 */
namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// Form에서 DropDown ComboBox의 속성
    /// </summary>
    public class TextValuePair
    {
        string m_text;
        object m_value;

        public string Text
        {
            get { return m_text; }
        }

        public object Value
        {
            get { return m_value; }
            set { }
        }

        public TextValuePair(string text, object value)
        {
            m_text = text;
            m_value = value;
        }

        public string ToText()
        {
            return m_text.ToString();
        }

        /// <summary>
        /// Calls ToString on the stored value, so a pair built with a null value throws
        /// NullReferenceException here; ToText does the same for null text.
        /// </summary>
        public string ToValue()
        {
            return m_value.ToString();
        }
    }
}
