/*
 * xUnit tests that write a recording in the stub's text format, run submain.SubStart on it and
 * check the lines left on the form's preview control. Columns sit 20 apart from X 1000, and a 24
 * view puts 360 units in a column, an 8 view 120 and a 4 view one.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AxVSPrinter8Lib;
using C1DigiUserSoft;
using Xunit;

public class ChartPageTests
{
  // Writes a recording of units (half seconds) from start, then runs the start on it.
  private static DigiV00106F Start(string start, IEnumerable<string> units, string timeType, string pageStart)
  {
    // DTSA_ExpandData reads every line before SubStart returns, so the file can go at once;
    // finally removes it even when SubStart throws.
    string file = Path.GetTempFileName();
    File.WriteAllLines(file, new[] { start }.Concat(units));
    try
    {
      return submain.SubStart(new[] { file, timeType, pageStart });
    }
    finally
    {
      File.Delete(file);
    }
  }

  private static IEnumerable<string> Units(int count, int speed, int engine, int distance = 1000)
  {
    // Fields follow the stub's speed,distance,engine order; the distance is fixed, so it never
    // rises.
    return Enumerable.Repeat(speed + "," + distance + "," + engine, count);
  }

  private static void AssertLine(DigiV00106F form, int x1, int y1, int x2, int y2)
  {
    Assert.Contains(form.VSPrinter.Lines, l => l.X1 == x1 && l.Y1 == y1 && l.X2 == x2 && l.Y2 == y2);
  }

  private static bool DrawsAt(DigiV00106F form, int x)
  {
    return form.VSPrinter.Lines.Any(l => l.X1 == x && l.X2 == x);
  }

  [Fact]
  public void DayViewDrawsColumnsOf180Seconds()
  {
    // 10:00:00 is column 200. Distance rises by 78 in each column of 360 units.
    var units = Enumerable.Range(0, 720).Select(i => (i < 360 ? 500 : 800) + "," + (1000 + i / 9 * 2) + ",1500");
    DigiV00106F form = Start("2026/12/01 10:00:00", units, "24", "2026/12/01");
    AssertLine(form, 5000, 12185, 5000, 12200);
    AssertLine(form, 5000, 14850, 5000, 14733);
    AssertLine(form, 5000, 15574, 5000, 15575);
    AssertLine(form, 5020, 11285, 5020, 12185);
    Assert.False(DrawsAt(form, 5040));
    // Read from the static that this test's Start set; xUnit runs one class's tests one at a time,
    // so no other test overwrites it first.
    Assert.Equal(234, submain.CLS99999.TotalDistance);
  }

  [Fact]
  public void EightHourViewDrawsColumnsOfOneMinute()
  {
    var units = Enumerable.Range(0, 240).Select(i => "500," + (1000 + i / 8 * 2) + ",1500");
    DigiV00106F form = Start("2026/12/01 00:00:00", units, "8", "2026/12/01 00:00");
    AssertLine(form, 1000, 12199, 1000, 12200);
    AssertLine(form, 1000, 14850, 1000, 14808);
    // i / 8 × 2 goes from 1030 to 1058 inside column 1, a 28 rise drawn as 42 Y, so the rise
    // starts from the column's own first unit and not from 1028.
    AssertLine(form, 1020, 14808, 1020, 14766);
    AssertLine(form, 1000, 14808, 1020, 14808);
    AssertLine(form, 1000, 15560, 1000, 15575);
  }

  [Fact]
  public void FourMinuteViewDrawsColumnsOfHalfASecond()
  {
    DigiV00106F form = Start("2026/12/01 00:00:00", Units(10, 600, 2000, 12345), "4", "2026/12/01 00:00");
    AssertLine(form, 1000, 11885, 1000, 11900);
    AssertLine(form, 1000, 14332, 1000, 14332);
    AssertLine(form, 1000, 15499, 1000, 15500);
    AssertLine(form, 1000, 14332, 1020, 14333);
    // A steady speed and engine speed keep drawing their marks after the first column.
    AssertLine(form, 1020, 11885, 1020, 11900);
    AssertLine(form, 1020, 15499, 1020, 15500);
  }

  [Fact]
  public void GapColumnStaysBlankAndNextColumnJoinsToLastValues()
  {
    var units = Units(360, 500, 1500).Concat(Enumerable.Repeat("", 360)).Concat(Units(360, 800, 1500));
    DigiV00106F form = Start("2026/12/01 00:00:00", units, "24", "2026/12/01");
    Assert.False(DrawsAt(form, 1020));
    // The join starts at 12185, where the last speed-500 mark ended, and skips the blank column.
    AssertLine(form, 1040, 11285, 1040, 12185);
  }

  [Fact]
  public void SpeedOver140IsPinnedTo9500()
  {
    DigiV00106F form = Start("2026/12/01 00:00:00", Units(360, 1449, 1500), "24", "2026/12/01");
    // Other marks fit Y = 13700 − 3 × speed (500 to 12200, 600 to 11900); 1449 would give 9353,
    // above 9500, so the mark stops at 9500.
    AssertLine(form, 1000, 9485, 1000, 9500);
  }

  [Fact]
  public void DistanceZigZagStopsAt14100AndTurnsDown()
  {
    // Column 0 rises 900 from 14850: it stops at 14100 with 150 left over; column 1 goes down 150 plus that.
    var units = Units(359, 500, 1500, 1000).Concat(Units(1, 500, 1500, 1600))
      .Concat(Units(359, 500, 1500, 1600)).Concat(Units(1, 500, 1500, 1700));
    DigiV00106F form = Start("2026/12/01 00:00:00", units, "24", "2026/12/01");
    AssertLine(form, 1000, 14850, 1000, 14100);
    AssertLine(form, 1020, 14100, 1020, 14400);
  }

  [Fact]
  public void EightHourPageDrawsToItsEndWhenRecordingEndsInTheNextHour()
  {
    // 13:30 to 16:30 on the 08:00 page: columns 330 to 480.
    DigiV00106F form = Start("2026/12/01 13:30:00", Units(21601, 500, 1500), "8", "2026/12/01 08:00");
    // X = 1000 + 20 × column: 7600 is column 330 and 10600 is column 480, the right edge of 480
    // one-minute columns.
    Assert.True(DrawsAt(form, 7600));
    Assert.True(DrawsAt(form, 10600));
  }

  [Fact]
  public void FourMinuteFinalPointReadsTheUnitOnThisPage()
  {
    // 23:00:00 to 00:03:00 the next day; on the 00:00 page the end is column 360.
    DigiV00106F form = Start("2026/12/01 23:00:00", Units(7561, 600, 2000, 12345), "4", "2026/12/02 00:00");
    // Positions count from the start day, so the next 00:00 is position 172800, unit 7200; the
    // last unit, 7560, falls in column 360 (X 8200), and 8180 is column 359.
    Assert.True(DrawsAt(form, 8180));
    Assert.True(DrawsAt(form, 8200));
  }
}
