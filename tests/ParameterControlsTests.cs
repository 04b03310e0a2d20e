/*
 * Tests the drag helper, cursor positioning and step rounding; the first two tests set and read
 * the shared cursor position through MouseHelper.
 */
using System.Collections.Generic;
using System.Drawing;
using ParameterControls;
using Xunit;

public class ParameterControlsTests {

    [Fact]
    public void DraggerAddsTravelTimesStepAndSpeedAndPutsTheCursorBack() {
        MouseHelper.MoveMouseToPosition(100, 100);
        var dragger = new Dragger();
        var values = new List<double>();
        dragger.ValueChanged += x => values.Add(x);

        dragger.MouseDown(1.0, 0.1, 0.1);
        MouseHelper.MoveMouseToPosition(140, 100);
        dragger.MouseMove();

        Assert.Single(values);
        Assert.Equal(3.0, values[0], 10);
        // After the move is handled, the cursor is back where the drag began.
        Assert.Equal(new Point(100, 100), MouseHelper.GetMousePosition());
        dragger.MouseUp();
    }

    [Fact]
    public void MouseHelperRoundsHalvesToEven() {
        MouseHelper.MoveMouseToPosition(10.5, 11.5);
        // Halves round to even: 10.5 becomes 10 and 11.5 becomes 12.
        Assert.Equal(new Point(10, 12), MouseHelper.GetMousePosition());
    }

    [Fact]
    public void RoundToStepSizeSnapsAndCountsDecimals() {
        // 0.27 snaps to the nearest tenth, 0.3, compared to 10 decimal places to absorb
        // floating-point error.
        Assert.Equal(0.3, RoundToStepSize.Round(0.27, 0.1), 10);
        // 2.5 lies halfway between steps and goes to the even 2.
        Assert.Equal(2.0, RoundToStepSize.Round(2.5, 1.0));
        Assert.Equal(2, RoundToStepSize.NumberOfDecimalPlaces(1.25));
        Assert.Equal(0, RoundToStepSize.NumberOfDecimalPlaces(3));
    }
}
