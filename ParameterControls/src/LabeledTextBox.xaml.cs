/*
 * Shows a labelled text box whose edit is committed by pressing Return. Return moves focus to a
 * hidden button and raises Changed. Moving the mouse off the box only drops focus and does not
 * raise Changed. Data packs the label and text into a NamedString, or unpacks one.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ParameterControls
{
    /// <summary>
    /// Interaction logic for LabeledTextBox.xaml
    /// </summary>
    public partial class LabeledTextBox : UserControl
    {
        public event Action Changed;
        public LabeledTextBox()
        {
            InitializeComponent();


            textBox1.KeyUp += new KeyEventHandler(textBox1_KeyUp);
            textBox1.MouseLeave += new System.Windows.Input.MouseEventHandler(textBox1_MouseLeave);

        }

        /// <summary>
        /// Leaving with the mouse drops focus but raises nothing, so the text is not reported until
        /// Return or an outside call to FireChanged.
        /// </summary>
        void textBox1_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            UnFocusTextBox();
        }
        /// <summary>
        /// Only Return commits an edit. Other keys only change the text.
        /// </summary>
        void textBox1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                UnFocusTextBox();
                FireChanged();
            }
        }
        /// <summary>
        /// Focus is handed to btnCatchFocus so the text box loses keyboard focus.
        /// </summary>
        public void UnFocusTextBox()
        {
            //unfocus textbox
            btnCatchFocus.Focus();
        }
        public string Label
        {
            get
            {
                return textBlock1.Text;
            }
            set
            {
                textBlock1.Text = value;
            }
        }
        public string Value
        {
            get
            {
                return textBox1.Text;
            }
            set
            {
                textBox1.Text = value;
            }
        }
        /// <summary>
        /// The getter builds a new NamedString from the current label and text on each call. The
        /// setter copies name into the label and parameter into the text.
        /// </summary>
        public NamedString Data
        {
            get
            {
                NamedString ns= new NamedString(Label, Value);
                return ns;
            }
            set
            {
                Label = value.name;
                Value = value.parameter;     
            }
        }
        /// <summary>
        /// Public, so owners can raise Changed without a key press.
        /// </summary>
        public void FireChanged()
        {
            if(Changed!=null)
            {
                Changed();
            }
        }
    }
}
