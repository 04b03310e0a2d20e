/*
 * Windows Forms dialog that fills its client area with an ElementHost showing an UpDownOptions
 * panel. The panel's Close event closes the form.
 */
namespace ParameterControls {
 using System;
 using System.Drawing;
 using System.Windows.Forms.Integration;
 public class UpDownOptionsWindow: System.Windows.Forms.Form {
  ElementHost elementHost1;
  public UpDownOptions upDownOptions = new UpDownOptions();
  System.ComponentModel.IContainer components = null;
  public UpDownOptionsWindow() {
   this.InitializeComponent();
   // Must come after InitializeComponent, which creates the host and sets its Child to null.
   elementHost1.Child = upDownOptions;
   upDownOptions.Close += new Action(upDownOptions_Close);
  }
  void upDownOptions_Close() {
   this.Close();
  }
  protected override void Dispose(bool disposing) {
   if (disposing && components != null)
    components.Dispose();
   base.Dispose(disposing);
  }
  void InitializeComponent() {
   this.elementHost1 = new ElementHost();
   this.SuspendLayout();
   this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
   this.elementHost1.Location = new Point(0, 0);
   this.elementHost1.Name = "elementHost1";
   this.elementHost1.Size = new Size(449, 120);
   this.elementHost1.TabIndex = 0;
   this.elementHost1.Text = "elementHost1";
   this.elementHost1.Child = null;
   this.AutoScaleDimensions = new SizeF(6F, 13F);
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.ClientSize = new Size(449, 120);
   this.Controls.Add(this.elementHost1);
   this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
   this.Name = "UpDownOptionsWindow";
   this.Text = "UpDownOptionsWindow";
   this.ResumeLayout(false);
  }
 }
}
