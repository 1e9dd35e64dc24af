// Stand-in for the VSPrinter8 print-preview ActiveX control, a renderer that is not to be had here
// (there is no COM). It has only the members the chart code calls: it keeps each line it is given
// and paints them, scaled from twips so that an A4 portrait page fits the control.
using Microsoft.VisualBasic.CompilerServices;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VSPrinter8Lib
{
  public enum DrawSettings
  {
    doLine = 1,
  }
}

namespace AxVSPrinter8Lib
{
  public struct VSPrinterLine
  {
    public int X1;
    public int Y1;
    public int X2;
    public int Y2;
    public Color PenColor;
    public int PenWidth;
  }

  public class AxVSPrinter : Control
  {
    private const float PageWidth = 11906f;
    private const float PageHeight = 16838f;
    public List<VSPrinterLine> Lines = new List<VSPrinterLine>();
    public object PenWidth = (object) 0;
    public Color PenColor = Color.Black;
    public object X1 = (object) 0;
    public object Y1 = (object) 0;
    public object X2 = (object) 0;
    public object Y2 = (object) 0;

    public VSPrinter8Lib.DrawSettings Draw
    {
      set
      {
        this.DrawLine(Conversions.ToInteger(this.X1), Conversions.ToInteger(this.Y1), Conversions.ToInteger(this.X2), Conversions.ToInteger(this.Y2));
      }
    }

    public void DrawLine(int x1, int y1, int x2, int y2)
    {
      VSPrinterLine line = new VSPrinterLine();
      line.X1 = x1;
      line.Y1 = y1;
      line.X2 = x2;
      line.Y2 = y2;
      line.PenColor = this.PenColor;
      line.PenWidth = Conversions.ToInteger(this.PenWidth);
      this.Lines.Add(line);
      this.Invalidate();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      float scale = System.Math.Min((float) this.ClientSize.Width / PageWidth, (float) this.ClientSize.Height / PageHeight);
      e.Graphics.Clear(SystemColors.AppWorkspace);
      e.Graphics.FillRectangle(Brushes.White, 0f, 0f, PageWidth * scale, PageHeight * scale);
      foreach (VSPrinterLine line in this.Lines)
      {
        using (Pen pen = new Pen(line.PenColor, System.Math.Max(1f, (float) line.PenWidth * scale)))
          e.Graphics.DrawLine(pen, (float) line.X1 * scale, (float) line.Y1 * scale, (float) line.X2 * scale, (float) line.Y2 * scale);
      }
    }
  }
}
