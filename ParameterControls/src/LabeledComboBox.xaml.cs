/*
 * Shows a labelled drop-down list that raises Changed only when the user picks an item. Whenever
 * code refills the list or sets the selection, it first disables the combo box. The
 * SelectionChanged handler ignores events while the combo box is disabled.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Functional;
using Interfaces;

namespace ParameterControls
{
    /// <summary>
    /// Interaction logic for LabeledCombobox.xaml
    /// </summary>
    public partial class LabeledComboBox : UserControl
    {
        public event Action Changed;
        public LabeledComboBox()
        {
            InitializeComponent();

            cmb1.SelectionChanged += new SelectionChangedEventHandler(cmb1_SelectionChanged);
        }
        /// <summary>
        /// Each of inValues is passed through ActionMaps.Map with a callback that adds it to the
        /// items. Disabling the combo box first keeps the Clear and Add calls from raising Changed.
        /// </summary>
        public void SetCombo(string[] inValues)
        {
            cmb1.IsEnabled = false;

            cmb1.Items.Clear();
            ActionMaps.Map(inValues, x => cmb1.Items.Add(x));

            cmb1.IsEnabled = true;
        }

        /// <summary>
        /// Selection changes made while the combo box is disabled come from SetCombo or the Value
        /// setter and are ignored.
        /// </summary>
        void cmb1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if(!cmb1.IsEnabled)
            {
                return;
            }

            if(Changed != null)
            {
                Changed();
            }
        }
        /// <summary>
        /// Exposes the inner label and combo box for direct styling or access.
        /// </summary>
        public TextBlock textBlock
        {
            get
            {
                return txt1;
            }
        }
        public string Header
        {
            set
            {
                txt1.Text = value;
            }
        }
        public ComboBox comboBox
        {
            get
            {
                return cmb1;
            }
        }
        /// <summary>
        /// The getter expects an item to be selected, because it calls ToString on SelectedValue.
        /// The setter selects an item without raising Changed.
        /// </summary>
        public string Value
        {
            get
            {
                return cmb1.SelectedValue.ToString();
            }
            set
            {
                cmb1.IsEnabled = false;
                cmb1.SelectedValue = value;
                cmb1.IsEnabled = true;
            }
        }
    }
}
