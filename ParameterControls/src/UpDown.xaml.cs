/*
 * Labelled numeric input that keeps its value as text in textBox1 and parses and formats it
 * through Value. The value can change by typing and pressing Return, by the up and down buttons,
 * or by dragging btnDrag through a Dragger. Each of these clamps the value to minimum..maximum and
 * raises Changed. Clicking the label opens a modal options window that edits the step size and
 * decimals held in namedDouble. Focused reports index to the owner whenever the control is used.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Interfaces;

namespace ParameterControls
{
    /// <summary>
    /// Interaction logic for UpDown.xaml
    /// </summary>
    public partial class UpDown : UserControl, IListable
    {
        /// <summary>
        /// When true, the Value setter rounds to decimalsToRoundTo places, or to 0 places for
        /// Integer type. The constructor sets it to true.
        /// </summary>
        public bool roundWithDecimals { get; set; }
        public bool IsIntegerControl { get; set; }
        /// <summary>
        /// Sent with Focused so an owner can tell its controls apart. It is -1 until assigned.
        /// </summary>
        public int index { get; set; }
        /// <summary>
        /// Step size, drag speed, decimals and number type. Its value field is only brought up to
        /// date when Data is read.
        /// </summary>
        private NamedNumber namedDouble= new NamedNumber();
        /// <summary>
        /// One options window, reused on every label click.
        /// </summary>
        private UpDownOptionsWindow upDownOptionsWindow = new UpDownOptionsWindow();
        public event Action Changed;

        public event Action<int> Focused;

        /// <summary>
        /// Enforced by ConstrainToRange and copied into the dragger on each press.
        /// </summary>
        public double minimum = Double.MinValue;
        public double maximum = Double.MaxValue;

        public Dragger dragger = new Dragger();

        public UpDown()
        {
            InitializeComponent();
            roundWithDecimals = true;
            

            textBox1.KeyUp += new KeyEventHandler(textBox1_KeyUp);
            textBox1.MouseLeave += new System.Windows.Input.MouseEventHandler(textBox1_MouseLeave);
            textBlock1.MouseDown += new System.Windows.Input.MouseButtonEventHandler(textBlock1_MouseDown);
            textBox1.GotFocus += new System.Windows.RoutedEventHandler(textBox1_GotFocus);

            upDownOptionsWindow.FormClosed += new System.Windows.Forms.FormClosedEventHandler(upDownOptionsWindow_FormClosed);
            index = -1;


            btnDrag.MouseDown+= new System.Windows.Input.MouseButtonEventHandler(btnDrag_MouseDown);
            btnDrag.MouseMove += new System.Windows.Input.MouseEventHandler(btnDrag_MouseMove);
            btnDrag.MouseUp += new System.Windows.Input.MouseButtonEventHandler(btnDrag_MouseUp);
            btnDrag.MouseLeave += new System.Windows.Input.MouseEventHandler(btnDrag_MouseLeave);

            // Each drag step comes back through dragger_ValueChanged.
            dragger.ValueChanged += new Dragger.ValueChangedDelgate(dragger_ValueChanged);
        }

        void btnDrag_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            dragger.MouseLeave();
        }

        /// <summary>
        /// Each drag step goes through the rounding Value setter and raises Changed, so listeners
        /// hear every step, not just the end of the drag.
        /// </summary>
        void dragger_ValueChanged(double newValue)
        {
            Value = newValue;
            FireChanged();
        }

        void btnDrag_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            dragger.MouseUp();
            // Shows the cursor again, hidden at press time while it is pinned to the press point.
            this.Cursor = System.Windows.Input.Cursors.Arrow;
        }

        void btnDrag_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            dragger.MouseMove();
        }

        void btnDrag_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Start value, step, speed and range are read at press time, so option changes take
            // effect on the next press.
            dragger.minimum = minimum;
            dragger.maximum = maximum;
            dragger.MouseDown(Value, namedDouble.stepSize, namedDouble.dragSpeed);
            this.Cursor = System.Windows.Input.Cursors.None;
        }

        void textBox1_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            FireFocused();
        }

        /// <summary>
        /// Value reads unparseable text as 0, so such text is only rewritten when 0 lies outside
        /// the range. Each write goes through Text, which calls this method again, so the bound is
        /// checked once more after rounding. Example: maximum 10 and text "12.345" becomes "10".
        /// </summary>
        public void ConstrainToRange()
        {
            if (Value > maximum)
            {
                Value = maximum;
            }
            if (Value < minimum)
            {
                Value = minimum;
            }

        }
        public void FireFocused()
        {
            if(Focused!=null)
            {
                Focused(index);
            }
        }

        /// <summary>
        /// Runs however the window was closed. Entries that fail to parse become 0, and
        /// Convert.ToInt32 rounds the decimals count to the nearest integer, ties to even.
        /// </summary>
        void upDownOptionsWindow_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            namedDouble.stepSize = StringToNumber(upDownOptionsWindow.upDownOptions.StepSize);
            namedDouble.decimalsToRoundTo = Convert.ToInt32(StringToNumber(upDownOptionsWindow.upDownOptions.DecimalsToRoundTo));
        }

        /// <summary>
        /// Clicking the label seeds the options window with the current step and decimals and
        /// blocks in ShowDialog. When it returns, the FormClosed handler has already stored the
        /// edited settings.
        /// </summary>
        void textBlock1_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            FireFocused();
            upDownOptionsWindow.upDownOptions.StepSize = namedDouble.stepSize.ToString();
            upDownOptionsWindow.upDownOptions.DecimalsToRoundTo = namedDouble.decimalsToRoundTo.ToString();

            upDownOptionsWindow.ShowDialog();

        }

        /// <summary>
        /// Drops focus without clamping or raising Changed. Typed text is checked only on Return.
        /// </summary>
        void textBox1_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            UnFocusTextBox();
        }
        void textBox1_KeyUp(object sender, KeyEventArgs e)
        {
            // The value is clamped before Changed fires, so listeners see a value within range.
            // Focus is released last.
            if (e.Key == Key.Return)
            {
                ConstrainToRange();
                FireChanged();

                UnFocusTextBox();
            }
        }

        /// <summary>
        /// Replaces the settings object but leaves the label and text alone, then clamps the
        /// current text.
        /// </summary>
        public NamedNumber NamedDouble
        {
            get
            {
                return namedDouble;
            }
            set
            {
                namedDouble = value;
                ConstrainToRange();
            }
        }

        public void UnFocusTextBox()
        {
            //unfocus textbox
            btnCatchFocus.Focus();
        }
        /// <summary>
        /// The getter copies the parsed text into namedDouble.value and returns that same object,
        /// not a copy. The setter adopts the given object, shows its name and value, and clamps.
        /// </summary>
        public NamedNumber Data
        {
            get
            {
                namedDouble.value = Value;
                return namedDouble;
            }
            set
            {
                namedDouble = value;
                Label = namedDouble.name;
                Value = namedDouble.value;

                ConstrainToRange();
            }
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
        public string Text
        {
            get
            {
                return textBox1.Text;
            }
            set
            {
                textBox1.Text = value;
                ConstrainToRange();
            }
        }
        /// <summary>
        /// Convert.ToInt32 rounds ties to even: 2.5 gives 2.
        /// </summary>
        public int IntegerValue 
        {
            get
            {
                return Convert.ToInt32(Value); 
            }
            set
            {
                Value = Convert.ToDouble(value);
            }
        }
        public double Value
        {
            get
            {
                try
                {
                    return Convert.ToDouble(textBox1.Text);
                }
                catch
                {
                    return 0.0;
                }
            }
            set
            {
                if (roundWithDecimals)
                {
                    int numDecimals;
                    if (namedDouble.numberType == enumNumberType.Integer)
                    {
                         numDecimals = 0;
                    }
                    else
                    {
                         numDecimals = namedDouble.decimalsToRoundTo;
                    }

                    // A decimal cannot hold NaN, so NaN is shown as empty text, which then reads
                    // back as 0.
                    if (double.IsNaN(value))
                    {
                        Text = "";
                    }
                    else
                    {
                        // Rounding in decimal keeps values exact. Math.Round on a decimal rounds
                        // ties to even, so 1.125 at 2 places shows "1.12".
                        decimal d = Convert.ToDecimal(value);
                        d = Math.Round(d, numDecimals);
                        Text = Convert.ToString(d);
                    }
                    
                }
                else
                {
                    // With rounding off, the double's default string form is shown as is.
                    Text = Convert.ToString(value);
                }
            }
        }
        public void FireChanged()
        {
            if(Changed!=null)
            {
                Changed();
            }
        }
        /// <summary>
        /// Integer type always steps by 1 and ignores stepSize. Otherwise stepSize is added and the
        /// result is rounded, so with step 0.1 and 2 decimals, 0.95 becomes "1.05". The value is
        /// then clamped and Changed is raised.
        /// </summary>
        public void Increment()
        {
            if (namedDouble.numberType == enumNumberType.Integer)
            {
                Value = Value + 1;
            }
            else
            {
                Value = Value + namedDouble.stepSize;
            }
            
            ConstrainToRange();
            FireChanged();
        }
        public void Decrement()
        {
            if (namedDouble.numberType == enumNumberType.Integer)
            {
                Value = Value - 1;
            }
            else
            {
                Value = Value - namedDouble.stepSize;
            }
            ConstrainToRange();
            FireChanged();
        }
        /// <summary>
        /// Focused is raised before Increment raises Changed, so owners learn which control is
        /// active first.
        /// </summary>
        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            FireFocused();
            Increment();
        }

        private void btnDown_Click(object sender, RoutedEventArgs e)
        {
            FireFocused();
            Decrement();
        }

        /// <summary>
        /// Parses using the current culture. Anything unparseable, including null or empty text,
        /// gives 0.0.
        /// </summary>
        public double StringToNumber(string inString)
        {
            double result;
            bool success;
            success = double.TryParse(inString, out result);
            if(!success)
            {
               return 0.0;
            }
            return result;

        }
        
    }
}
