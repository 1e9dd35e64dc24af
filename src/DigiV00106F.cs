/*
 * Form whose whole client area is one print-preview control; the chart drawing puts its lines
 * there.
 */
using AxVSPrinter8Lib;
using Microsoft.VisualBasic.CompilerServices;
using System.Drawing;
using System.Windows.Forms;

namespace C1DigiUserSoft
{
  [DesignerGenerated]
  public class DigiV00106F : Form
  {
    public AxVSPrinter VSPrinter;

    public DigiV00106F()
    {
      this.InitializeComponent();
    }

    private void InitializeComponent()
    {
      this.VSPrinter = new AxVSPrinter();
      this.SuspendLayout();
      this.VSPrinter.Dock = DockStyle.Fill;
      this.VSPrinter.Name = "VSPrinter";
      this.ClientSize = new Size(600, 850);
      this.Controls.Add(this.VSPrinter);
      this.Name = nameof (DigiV00106F);
      this.Text = "Print preview";
      this.ResumeLayout(false);
    }
  }
}
