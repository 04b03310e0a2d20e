/*
 * Options panel that keeps the step size and decimals to round to as strings in two child
 * controls. Its close button raises Close so the hosting window can close.
 */
namespace ParameterControls {
 using System;
 using System.Windows;
 using System.Windows.Controls;
 public partial class UpDownOptions: UserControl {
  public event Action Close;
  public UpDownOptions() {
   this.InitializeComponent();
  }
  void btnClose_Click(object sender, RoutedEventArgs e) {
   // With no handler attached the click does nothing.
   if (Close != null)
    Close();
  }
  public string StepSize {
   get {
    return this.stepSizeControl.Value;
   }
   set {
    this.stepSizeControl.Value = value;
   }
  }
  public string DecimalsToRoundTo {
   get {
    return this.decimalsToRoundToControl.Value;
   }
   set {
    this.decimalsToRoundToControl.Value = value;
   }
  }
 }
}
