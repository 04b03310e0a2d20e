/*
 * Turns horizontal mouse movement while a button is held into a bounded numeric value. MouseDown
 * records the start value, step, speed and the cursor's screen position. Each MouseMove measures
 * the cursor's offset from that position, converts it to a step-rounded change, adds it to the
 * running total and raises ValueChanged. It then puts the cursor back, so every move counts only
 * new motion. MouseUp ends the drag.
 */
using System;

namespace ParameterControls
{
    public class Dragger
    {
        public delegate void ValueChangedDelgate(double newValue);

        public event ValueChangedDelgate ValueChanged;

        /// <summary>
        /// Running total for the current drag, seeded by MouseDown and clamped to minimum..maximum
        /// after each move.
        /// </summary>
        private double value;
        private double stepSize;
        private double speed;
        /// <summary>
        /// Screen point the cursor is returned to after every move, so each offset is measured from
        /// the press point.
        /// </summary>
        private System.Drawing.Point mouseDownStartPosition;
        private bool mouseIsDown;
        /// <summary>
        /// Re-entrancy guard: a MouseMove call made while another is still running returns at once.
        /// </summary>
        private bool mouseIsMoving = false;

        /// <summary>
        /// The drag total is kept within this range, as the owner clamps the value it shows.
        /// </summary>
        public double minimum = Double.MinValue;
        public double maximum = Double.MaxValue;

        /// <summary>
        /// System pointer speed read at construction and written back on MouseUp.
        /// </summary>
        private int mouseSpeed = 1;
        public Dragger()
        {
            mouseSpeed = MouseHelper.GetMouseSpeed();
        }

        public void MouseDown(double inStartValue, double inStepSize, double inSpeed)
        {
            value = inStartValue;
            stepSize = inStepSize;
            speed = inSpeed;
            mouseDownStartPosition = MouseHelper.GetMousePosition();
            mouseIsDown = true;
        }
        public void MouseMove()
        {
            if(mouseIsMoving)
            {
                return;
            }
            mouseIsMoving = true;

            if(mouseIsDown)
            {
                var currentPosition = MouseHelper.GetMousePosition();
                // The cursor is returned to the press point before ValueChanged is raised and
                // again after the handler has run.
                MouseHelper.MoveMouseToPosition(mouseDownStartPosition);

                // Offset times stepSize times 5 times speed, rounded to a multiple of stepSize:
                // with step 0.1 and speed 0.1, a 2-pixel move gives 2*0.1*5*0.1 = 0.1, one step.
                double distance = Convert.ToDouble(currentPosition.X - mouseDownStartPosition.X) * stepSize * 5;
                distance = distance * speed;
                distance = RoundToStepSize.Round(distance, stepSize);

                value = Math.Max(minimum, Math.Min(maximum, value + distance));

                ValueChanged(value);

                MouseHelper.MoveMouseToPosition(mouseDownStartPosition);
            }

            mouseIsMoving = false;
        }
        public void MouseUp()
        {
            mouseIsDown = false;
            MouseHelper.SetMouseSpeed(mouseSpeed);
        }

        /// <summary>
        /// If the button is still held, one more move step is applied, so movement up to the leave
        /// point still counts and the cursor is pulled back.
        /// </summary>
        public void MouseLeave()
        {
            if (mouseIsDown)
            {
                MouseMove();
            }
        }
    }
}
