/*
 * Builds the controls in code, points the step buttons at the numeric control through getter and
 * setter delegates, and hangs one shared handler on every control's Changed event before starting
 * the application loop.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ParameterControls;

namespace ParameterControlsExample {

    // A window with one of each control; every change writes the current values into the title.
    // Runs on Windows only.
    public class Program {

        /// <summary>
        /// WPF requires the thread that creates windows and controls to be a single-threaded
        /// apartment, so without this the first control constructor throws.
        /// </summary>
        [STAThread]
        public static void Main() {
            var upDown = new UpDown();
            upDown.Data = new NamedNumber("Width", 1.0, 0.5, 0.1, 2);
            upDown.minimum = 0;
            upDown.maximum = 10;

            var upDownButtons = new UpDownButtons();
            // These two delegates are how the buttons read and write a number, so pressing them
            // changes upDown's value rather than a value of their own.
            upDownButtons.GetValue += () => upDown.Value;
            upDownButtons.SetValue += x => upDown.Value = x;

            var labeledTextBox = new LabeledTextBox();
            labeledTextBox.Data = new NamedString("Name", "box");

            var labeledComboBox = new LabeledComboBox();
            labeledComboBox.Header = "Shape";
            labeledComboBox.SetCombo(new[] { "Square", "Circle", "Triangle" });
            labeledComboBox.Value = "Circle";

            var panel = new StackPanel();
            panel.Children.Add(upDown);
            panel.Children.Add(upDownButtons);
            panel.Children.Add(labeledTextBox);
            panel.Children.Add(labeledComboBox);

            var window = new Window { Content = panel, Width = 400, SizeToContent = SizeToContent.Height };
            Action showValues = () => window.Title =
                "Width " + upDown.Value + ", Name " + labeledTextBox.Value + ", Shape " + labeledComboBox.Value;
            upDown.Changed += showValues;
            upDownButtons.Changed += showValues;
            labeledTextBox.Changed += showValues;
            labeledComboBox.Changed += showValues;
            // Called once by hand so the title shows the starting values before any control raises
            // Changed.
            showValues();

            // Run blocks until the window closes.
            new Application().Run(window);
        }

    }

}
