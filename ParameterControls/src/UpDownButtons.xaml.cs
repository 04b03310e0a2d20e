/*
 * Steps a number stored elsewhere up or down. The up and down buttons call Increment or Decrement.
 * These read and write the number through the GetValue and SetValue handlers and then raise
 * Changed. The step is 1 for Integer numbers and namedDouble's step size for any other number
 * type.
 */
namespace ParameterControls {
 using System;
 using System.Windows;
 using System.Windows.Controls;
 public partial class UpDownButtons: UserControl {
  public event System.Action Changed;
  public bool roundWithDecimals { get; set; }
  public bool IsIntegerControl { get; set; }
  public UpDownButtons() {
   this.InitializeComponent();
  }
  void btnDown_Click(object sender, RoutedEventArgs e) {
   Decrement();
  }
  void btnUp_Click(object sender, RoutedEventArgs e) {
   Increment();
  }
  public void FireChanged() {
   if (Changed != null) Changed();
  }
  public event Func<double> GetValue;
  public event Action<double> SetValue;
  /// <summary>
  /// Both a GetValue and a SetValue handler must be attached first, because invoking an event with
  /// no handler throws.
  /// </summary>
  public double Value {
   get {
    return GetValue();
   }
   set {
    SetValue(value);
   }
  }
  NamedNumber namedDouble = new NamedNumber();
  UpDownOptionsWindow upDownOptionsWindow = new UpDownOptionsWindow();
  public void Increment() {
   // Integer ignores stepSize; otherwise with Value 2.5 and stepSize 0.5 the result is 3.0.
   if (namedDouble.numberType == enumNumberType.Integer)
    this.Value = this.Value + 1.0;
   else
    this.Value = this.Value + namedDouble.stepSize;
   // Changed is raised only after SetValue, so listeners read the new value.
   FireChanged();
  }
  public void Decrement() {
   if (namedDouble.numberType == enumNumberType.Integer)
    this.Value = this.Value - 1.0;
   else
    this.Value = this.Value - namedDouble.stepSize;
   FireChanged();
  }
 }
}
