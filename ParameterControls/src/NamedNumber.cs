/*
 * Mutable holder for a named number and the settings that control how it is stepped, dragged and
 * rounded. The parameterless constructor fills defaults: step 0.1, drag speed 0.1, 2 decimals and
 * Double type. The five-argument constructor leaves numberType at its type's default.
 */
using System;

namespace ParameterControls
{
    public sealed class NamedNumber
    {
        public string name { get; set; }
        public double value { get; set; }
        public double stepSize { get; set; }
        public int decimalsToRoundTo { get; set; }
        public double dragSpeed { get; set; }
        public enumNumberType numberType { get; set; }

        public NamedNumber(string inName, double inValue, double inStepSize, double inDragSpeed, int inDecimalsToRoundTo)
        {
            name = inName;
            value = inValue;
            stepSize = inStepSize;
            dragSpeed = inDragSpeed;
            decimalsToRoundTo = inDecimalsToRoundTo;
        }
        public NamedNumber()
        {
            name = "";
            value = 0.0;
            stepSize = 0.1;
            dragSpeed = 0.1;
            decimalsToRoundTo = 2;
            numberType = enumNumberType.Double;

        }
    }
}
