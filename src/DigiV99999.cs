/*
 * Draws one printed page of a chart on the form's VSPrinter from expanded data records, at one of
 * three time scales picked by pTimeType: 24 gives 180-second columns, 8 gives 60-second columns,
 * and any other value gives half-second columns over four minutes. Each branch turns the
 * recording's RecStart and RecEnd into a first and last column for the page and turns the page
 * start into a read offset at two units per second. It then walks the columns, calls
 * DTSA_ExpandDataRead for each, and draws a speed bar, a distance trace and an engine bar. Locals
 * carry the previous column's values so each bar joins the one before. In the 24- and 8-hour views
 * the distance trace keeps its height and direction in the members intYkyoriStart and strUpDown
 * and adds to TotalDistance, so it goes on from one call to the next.
 */
using AxVSDraw8Lib;
using AxVSPrinter8Lib;
using C1.Win.C1Chart;
using C1.Win.C1FlexGrid;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace C1DigiUserSoft
{
  public partial class DigiV99999
  {
    /// <summary>
    /// objForm supplies the VSPrinter that is drawn on, and printStartPageDate is the page's start
    /// time. Ipage is read only by the four-minute branch's end-column test. pTimeType defaults to
    /// 24; because it is an object, it is compared with Visual Basic object rules and not with ==.
    /// </summary>
    internal void SubDegiGrafuMaxPoint_NEW(DigiV00106F objForm, DateTime printStartPageDate, int Ipage, [Optional, DefaultParameterValue(24)] object pTimeType)
    {
      // Ytemp holds the Y of a bar's maximum and Ybottom the Y of its minimum. Every mapping below
      // subtracts from a baseline, so a larger reading gives a smaller Y, higher on the page.
      int Ytemp = 0;
      // Inside this block every integer and long operation and cast is overflow-checked. An
      // overflow, including the (int) cast of a read position, throws, goes to the catch at the
      // end, and stops drawing the rest of the page.
      checked
      {
        // baseOffset is the read position of the page's first unit. blockUnits is 360 units per
        // 24-hour column: 180 seconds at two units per second.
        long baseOffset = 0;
        long readPos = 0;
        int carry = 0;
        int blockUnits = 360;
        int xOrigin = gcGraphXOrigin;
        int graphWidth = gcGraphWidth;
        // Column spacing. A column's X is xOrigin + xStep * index in all three views.
        int xStep = (int) Math.Round((double) graphWidth / 20.0);
        int xPos = 0;
        int Ybottom = 0;
        int startIndex = 0;
        int endIndex = 0;
        // distanceStarted stays false until a record reports a nonzero lStartDistance.
        // lastDistance holds the last known distance, which fills in zero readings after that
        // point.
        bool distanceStarted = false;
        long lastDistance = 0;
        // These starting "previous" values are the zero-reading baselines: 13700 for speed, 15800
        // for engine, and the bottom 14850 of the distance band. They only affect drawing when the
        // first column had no data and a later column must join to something.
        int speedPrevMax = 13700;
        int speedPrevMin = 13700;
        int distancePrevX = xOrigin;
        int distancePrevY = 14850;
        int engPrevMax = 15800;
        int engPrevMin = 15800;
        int index = 0;
        int ret;
        int seconds;
        int distanceDelta;
        int startY;
        int endY;
        int distanceY;
        DateTime pageDate;
        DateTime recStartDate;
        try
        {
          // 24-hour view: columns of 180 seconds, so 480 columns cover a day.
          if (Operators.ConditionalCompareObjectEqual(pTimeType, (object) 24, false))
          {
            // Formatting and parsing back gives midnight of the page's day, which is the base for
            // the day offset below.
            pageDate = Conversions.ToDate(Strings.Format((object) printStartPageDate, "yyyy/MM/dd 00:00:00"));
            // "yyyy/MM/dd" strings sort in date order. If the page's day is after the day
            // recording started, the page starts at column 0.
            if (Strings.Format((object) pageDate, "yyyy/MM/dd").CompareTo(Strings.Format((object) submain.CLS99999.gdtBasic[0].RecStart, "yyyy/MM/dd")) > 0)
            {
              startIndex = 0;
            }
            else
            {
              // Seconds since midnight of RecStart, divided into 180-second columns. Example:
              // 06:30:10 gives 23410 seconds, and 23410 / 180 = 130.
              seconds = (int) Math.Round(Conversions.ToDouble(Strings.Format((object) submain.CLS99999.gdtBasic[0].RecStart, "HH")) * 60.0 * 60.0);
              seconds = (int) Math.Round((double) seconds + Conversions.ToDouble(Strings.Format((object) submain.CLS99999.gdtBasic[0].RecStart, "mm")) * 60.0);
              seconds = (int) Math.Round((double) seconds + Conversions.ToDouble(Strings.Format((object) submain.CLS99999.gdtBasic[0].RecStart, "ss")));
              startIndex = seconds / 180;
            }
            // If the page's day is before RecEnd's day, recording runs past the page, so the end
            // is set to 481, the clamp value.
            if (Strings.Format((object) pageDate, "yyyy/MM/dd").CompareTo(Strings.Format((object) submain.CLS99999.gdtBasic[0].RecEnd, "yyyy/MM/dd")) < 0)
            {
              endIndex = 481;
            }
            else
            {
              // Seconds since midnight of RecEnd, rounded up to a whole column. Example: 18:01:00
              // gives 64860 seconds, 64860 / 180 = 360 with remainder 60, so endIndex becomes 361.
              seconds = (int) Math.Round(Conversions.ToDouble(Strings.Format((object) submain.CLS99999.gdtBasic[0].RecEnd, "HH")) * 60.0 * 60.0);
              seconds = (int) Math.Round((double) seconds + Conversions.ToDouble(Strings.Format((object) submain.CLS99999.gdtBasic[0].RecEnd, "mm")) * 60.0);
              seconds = (int) Math.Round((double) seconds + Conversions.ToDouble(Strings.Format((object) submain.CLS99999.gdtBasic[0].RecEnd, "ss")));
              endIndex = seconds / 180;
              if (seconds % 180 != 0)
                ++endIndex;
              if (endIndex == 0 & Strings.Format((object) submain.CLS99999.gdtBasic[0].RecEnd, "HH:mm:ss").CompareTo("00:00:00") != 0)
                endIndex = 481;
            }
            // Both ends are capped at 481. This loop runs through endIndex inclusive, so a full
            // page draws columns up to 481.
            if (startIndex > 480)
              startIndex = 481;
            if (endIndex > 480)
              endIndex = 481;
            // Fills the three shared EXPDATAINFO tables. A nonzero result is passed to FncDLLErr,
            // and drawing goes on whatever that returns.
            ret = DTSA_GetExpandDataInfo(ref submain.CLS99999.grEXPDATAINFO_TIME_TBL, ref submain.CLS99999.grEXPDATAINFO_NAME_TBL, ref submain.CLS99999.grEXPDATAINFO_RUN_TBL);
            if (ret != 0)
              submain.CLS99999.FncDLLErr(ret);
            recStartDate = Conversions.ToDate(Strings.Format((object) submain.CLS99999.gdtBasic[0].RecStart, "yyyy/MM/dd 00:00:00"));
            // 172800 is 86400 seconds times two units. Example: a page two calendar days after
            // RecStart's day gives baseOffset 345600.
            baseOffset = DateAndTime.DateDiff(DateInterval.Day, recStartDate, pageDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1) * 172800L;
            AxVSPrinter vsPrinter = objForm.VSPrinter;
            // One pen width serves the speed, distance and engine lines on this page; only the
            // colour changes between them.
            vsPrinter.PenWidth = (object) 15;
            index = startIndex;
            while (index <= endIndex)
            {
              // Each column reads its own 360-unit block. Example: baseOffset 345600 and index 130
              // give readPos 345600 + 46800 = 392400.
              xPos = xOrigin + xStep * index;
              readPos = baseOffset + (long) (index * blockUnits);
              // A DTSA_NODATA result leaves the column blank. The previous values are kept and the
              // next column joins to them.
              ret = DTSA_ExpandDataRead((int) readPos, blockUnits, ref submain.CLS99999.grEXPDATREAD_TBL);
              // Only a zero result draws. Any other code is handled after this block.
              if (ret == 0)
              {
                vsPrinter.PenColor = Color.DarkRed;
                // Speed to Y: values whose tenth is above 140 clamp to 9500, which is what the
                // formula itself gives at 1400. Otherwise Y = 13700 - Fix(value / 5) * 15, with
                // one more step of 15 when the remainder is 3 or 4. Example: lSpd_Max 603 gives
                // 13700 - 120 * 15 = 11900, and remainder 3 makes it 11885.
                if (Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lSpd_Max / 10.0) > 140.0)
                {
                  Ytemp = 9500;
                }
                else
                {
                  Ytemp = (int) Math.Round(13700.0 - Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lSpd_Max / 5.0) * 15.0);
                  if (submain.CLS99999.grEXPDATREAD_TBL.lSpd_Max % 5 > 2)
                    Ytemp += -15;
                }
                if (Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lSpd_Min / 10.0) > 140.0)
                {
                  Ybottom = 9500;
                }
                else
                {
                  Ybottom = (int) Math.Round(13700.0 - Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lSpd_Min / 5.0) * 15.0);
                  if (submain.CLS99999.grEXPDATREAD_TBL.lSpd_Min % 5 > 2)
                    Ybottom += -15;
                }
                // Equal max and min would make a zero-length line. Moving the top up by 15 keeps a
                // visible mark.
                if (Ytemp == Ybottom)
                  Ytemp += -15;
                // The first column draws its own range. After that, if the previous minimum sits
                // above this maximum (readings rose), the line starts at the previous minimum. If
                // the previous maximum sits below this minimum (readings fell), the line ends at
                // it. Either way the bar touches the column before and has no gap.
                if (startIndex == index)
                  vsPrinter.DrawLine(xPos, Ytemp, xPos, Ybottom);
                else if (speedPrevMin < Ytemp)
                  vsPrinter.DrawLine(xPos, speedPrevMin, xPos, Ybottom);
                else if (speedPrevMax > Ybottom)
                  vsPrinter.DrawLine(xPos, Ytemp, xPos, speedPrevMax);
                else
                  vsPrinter.DrawLine(xPos, Ytemp, xPos, Ybottom);
                // Kept for the join test in the next column. A column with no data leaves these
                // untouched.
                speedPrevMin = Ybottom;
                speedPrevMax = Ytemp;
                vsPrinter.PenColor = Color.DarkRed;
                // strUpDown and intYkyoriStart are members, so their values carry over between
                // calls. An empty strUpDown starts the trace at the bottom of the 14100 to 14850
                // band, moving up.
                if (Operators.CompareString(strUpDown, "", false) == 0)
                {
                  strUpDown = "U";
                  intYkyoriStart = 14850;
                }
                vsPrinter.PenColor = Color.DarkRed;
                // Once distance has started, a zero start or end in the record is replaced by
                // lastDistance and written back into the shared grEXPDATREAD_TBL. A record
                // reporting zero then gives a step of nothing, not a jump back from zero.
                // lastDistance then follows the start, or the end when the end is nonzero.
                if (distanceStarted)
                {
                  if (submain.CLS99999.grEXPDATREAD_TBL.lStartDistance == 0)
                    submain.CLS99999.grEXPDATREAD_TBL.lStartDistance = (int) lastDistance;
                  lastDistance = (long) submain.CLS99999.grEXPDATREAD_TBL.lStartDistance;
                  if (submain.CLS99999.grEXPDATREAD_TBL.lEndDistance == 0)
                    submain.CLS99999.grEXPDATREAD_TBL.lEndDistance = (int) lastDistance;
                  else
                    lastDistance = (long) submain.CLS99999.grEXPDATREAD_TBL.lEndDistance;
                }
                else if (submain.CLS99999.grEXPDATREAD_TBL.lStartDistance != 0)
                  distanceStarted = true;
                // Distances are scaled by 1.5 into page units. Example: start 1200 and end 1300
                // give 1800 and 1950, so distanceDelta is 150.
                startY = (int) Math.Round((double) submain.CLS99999.grEXPDATREAD_TBL.lStartDistance * 10.0 * 0.15);
                endY = (int) Math.Round((double) submain.CLS99999.grEXPDATREAD_TBL.lEndDistance * 10.0 * 0.15);
                distanceDelta = endY - startY;
                // TotalDistance is a member and keeps adding up over every column of every call.
                TotalDistance += distanceDelta;
                // The trace zigzags inside the band. Moving "U" subtracts from Y and moving "D"
                // adds to it. Any overshoot past a bound is clamped and saved in carry, to be
                // added on the next column. Example: at 14200 going up with delta 150, the result
                // 14050 is clamped to 14100 with carry 50. The next column then goes down: 14100 +
                // 150 + 50 = 14300.
                if (Operators.CompareString(strUpDown, "U", false) == 0)
                {
                  distanceY = intYkyoriStart - distanceDelta - carry;
                  carry = 0;
                  if (distanceY < 14100)
                  {
                    carry = 14100 - distanceY;
                    distanceY = 14100;
                  }
                }
                else
                {
                  distanceY = intYkyoriStart + distanceDelta + carry;
                  carry = 0;
                  if (distanceY > 14850)
                  {
                    carry = distanceY - 14850;
                    distanceY = 14850;
                  }
                }
                // When this column has no distance of its own but an overshoot is waiting, the
                // overshoot is drawn at once as a bounce away from the bound that was hit.
                if (distanceDelta == 0 && carry != 0)
                {
                  if (distanceY == 14100)
                  {
                    distanceY = 14100 + carry;
                    vsPrinter.DrawLine(xPos, 14100, xPos, distanceY);
                  }
                  if (distanceY == 14850)
                  {
                    distanceY = 14850 - carry;
                    vsPrinter.DrawLine(xPos, 14850, xPos, distanceY);
                  }
                }
                // Brings any carry above 400 down by steps of 400. Example: 950 becomes 550 and
                // then 150.
                while (carry > 400)
                  carry += -400;
                // Keeps the vertical segment from having zero length when the height did not
                // change.
                if (intYkyoriStart == distanceY)
                  intYkyoriStart += -1;
                vsPrinter.DrawLine(xPos, intYkyoriStart, xPos, distanceY);
                intYkyoriStart = distanceY;
                // Reaching the top bound turns the trace downward, and reaching the bottom bound
                // turns it upward, for the next column.
                if (distanceY == 14100)
                  strUpDown = "D";
                if (distanceY == 14850)
                  strUpDown = "U";
                vsPrinter.PenColor = Color.Blue;
                // Engine to Y: values above 50 hundreds clamp to 15050, which is 15800 - 50 * 15.
                // Otherwise Y = 15800 - Fix(value / 100) * 15. Example: lEng_Max 2550 gives 15800
                // - 25 * 15 = 15425.
                if (Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lEng_Max / 100.0) > 50.0)
                {
                  Ytemp = 15050;
                }
                else
                {
                  Ytemp = (int) Math.Round(15800.0 - Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lEng_Max / 100.0) * 15.0);
                }
                if (Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lEng_Min / 100.0) > 50.0)
                {
                  Ybottom = 15050;
                }
                else
                {
                  Ybottom = (int) Math.Round(15800.0 - Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lEng_Min / 100.0) * 15.0);
                }
                // A flat engine range moves its top up by 1 so the line still has length.
                if (Ytemp == Ybottom)
                  Ytemp += -1;
                // Same join rule as the speed bar, using the engine's own previous values.
                if (startIndex == index)
                  vsPrinter.DrawLine(xPos, Ytemp, xPos, Ybottom);
                else if (engPrevMin < Ytemp)
                  vsPrinter.DrawLine(xPos, engPrevMin, xPos, Ybottom);
                else if (engPrevMax > Ybottom)
                  vsPrinter.DrawLine(xPos, Ytemp, xPos, engPrevMax);
                else
                  vsPrinter.DrawLine(xPos, Ytemp, xPos, Ybottom);
                engPrevMin = Ybottom;
                engPrevMax = Ytemp;
              }
              else if (ret != DTSA_NODATA && !submain.CLS99999.FncDLLErr(ret))
                return;
              // Reached after drawing, after a DTSA_NODATA skip, or after FncDLLErr returned true
              // for another code. A false return from FncDLLErr has already left the method.
              ++index;
            }
            // Only clears this local reference; the form still holds the printer.
            vsPrinter = null;
          }
          else if (Operators.ConditionalCompareObjectEqual(pTimeType, (object) 8, false))
          {
            // 8-hour view: 60-second columns, so 480 columns cover eight hours. Start and end are
            // compared to the hour.
            pageDate = Conversions.ToDate(Strings.Format((object) printStartPageDate, "yyyy/MM/dd 00:00:00"));
            if (Strings.Format((object) printStartPageDate, "yyyy/MM/dd HH").CompareTo(Strings.Format((object) submain.CLS99999.gdtBasic[0].RecStart, "yyyy/MM/dd HH")) > 0)
            {
              startIndex = 0;
            }
            else
            {
              // Because the column comes from seconds modulo 28800, it only lines up with the page
              // when the page starts at a multiple of eight hours. Example: RecStart 10:15:30 on a
              // page starting 08:00 gives 36930 % 28800 = 8130, and 8130 / 60 = 135.
              seconds = (int) Math.Round(Conversions.ToDouble(Strings.Format((object) submain.CLS99999.gdtBasic[0].RecStart, "HH")) * 60.0 * 60.0);
              seconds = (int) Math.Round((double) seconds + Conversions.ToDouble(Strings.Format((object) submain.CLS99999.gdtBasic[0].RecStart, "mm")) * 60.0);
              seconds = (int) Math.Round((double) seconds + Conversions.ToDouble(Strings.Format((object) submain.CLS99999.gdtBasic[0].RecStart, "ss")));
              startIndex = seconds % 28800;
              startIndex /= 60;
            }
            // As in the 4-minute view, the comparison is <=, so an end in the hour right after the
            // page also draws the whole page.
            if (Strings.Format((object) printStartPageDate.AddHours(8.0), "yyyy/MM/dd HH").CompareTo(Strings.Format((object) submain.CLS99999.gdtBasic[0].RecEnd, "yyyy/MM/dd HH")) <= 0)
            {
              endIndex = 481;
            }
            else
            {
              // RecEnd to a column, rounded up to the next minute. Example: 13:20:10 gives 48010 %
              // 28800 = 19210, which makes 320, and the 10 leftover seconds make it 321.
              seconds = (int) Math.Round(Conversions.ToDouble(Strings.Format((object) submain.CLS99999.gdtBasic[0].RecEnd, "HH")) * 60.0 * 60.0);
              seconds = (int) Math.Round((double) seconds + Conversions.ToDouble(Strings.Format((object) submain.CLS99999.gdtBasic[0].RecEnd, "mm")) * 60.0);
              seconds = (int) Math.Round((double) seconds + Conversions.ToDouble(Strings.Format((object) submain.CLS99999.gdtBasic[0].RecEnd, "ss")));
              endIndex = seconds % 28800;
              endIndex /= 60;
              if (seconds % 60 != 0)
                ++endIndex;
              if (endIndex == 0 & !(Strings.Format((object) submain.CLS99999.gdtBasic[0].RecEnd, "mm:ss").CompareTo("00:00") == 0 & submain.CLS99999.gdtBasic[0].RecEnd.Hour % 8 == 0))
                endIndex = 481;
            }
            if (startIndex > 480)
              startIndex = 481;
            if (endIndex > 480)
              endIndex = 481;
            ret = DTSA_GetExpandDataInfo(ref submain.CLS99999.grEXPDATAINFO_TIME_TBL, ref submain.CLS99999.grEXPDATAINFO_NAME_TBL, ref submain.CLS99999.grEXPDATAINFO_RUN_TBL);
            if (ret != 0)
              submain.CLS99999.FncDLLErr(ret);
            recStartDate = Conversions.ToDate(Strings.Format((object) submain.CLS99999.gdtBasic[0].RecStart, "yyyy/MM/dd 00:00:00"));
            // A day offset plus the page's start hour at 7200 units per hour. Example: a page at
            // 16:00 one day after RecStart's day gives 172800 + 115200 = 288000.
            baseOffset = DateAndTime.DateDiff(DateInterval.Day, recStartDate, pageDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1) * 172800L;
            baseOffset += (long) (printStartPageDate.Hour * 60 * 60 * 2);
            AxVSPrinter vsPrinter = objForm.VSPrinter;
            vsPrinter.PenWidth = (object) 15;
            // Unlike the 24-hour loop, this one stops before endIndex, so a computed end of 321
            // draws columns up to 320.
            int lastIndex = endIndex - 1;
            index = startIndex;
            while (index <= lastIndex)
            {
              xPos = xOrigin + xStep * index;
              // index * 360 / 3 is 120 units per column, which is one minute. Example: index 135
              // reads from baseOffset + 16200.
              readPos = (long) Math.Round((double) baseOffset + (double) (index * blockUnits) / 3.0);
              ret = DTSA_ExpandDataRead((int) readPos, 120, ref submain.CLS99999.grEXPDATREAD_TBL);
              if (ret == 0)
              {
                vsPrinter.PenColor = Color.DarkRed;
                if (Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lSpd_Max / 10.0) > 140.0)
                {
                  Ytemp = 9500;
                }
                else
                {
                  Ytemp = (int) Math.Round(13700.0 - Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lSpd_Max / 5.0) * 15.0);
                  if (submain.CLS99999.grEXPDATREAD_TBL.lSpd_Max % 5 > 2)
                    Ytemp += -15;
                }
                if (Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lSpd_Min / 10.0) > 140.0)
                {
                  Ybottom = 9500;
                }
                else
                {
                  Ybottom = (int) Math.Round(13700.0 - Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lSpd_Min / 5.0) * 15.0);
                  if (submain.CLS99999.grEXPDATREAD_TBL.lSpd_Min % 5 > 2)
                    Ybottom += -15;
                }
                // In this view a flat speed range moves its top by 1, not by 15.
                if (Ytemp == Ybottom)
                  Ytemp += -1;
                if (startIndex == index)
                  vsPrinter.DrawLine(xPos, Ytemp, xPos, Ybottom);
                else if (speedPrevMin < Ytemp)
                  vsPrinter.DrawLine(xPos, speedPrevMin, xPos, Ybottom);
                else if (speedPrevMax > Ybottom)
                  vsPrinter.DrawLine(xPos, Ytemp, xPos, speedPrevMax);
                else
                  vsPrinter.DrawLine(xPos, Ytemp, xPos, Ybottom);
                speedPrevMin = Ybottom;
                speedPrevMax = Ytemp;
                vsPrinter.PenColor = Color.DarkRed;
                if (Operators.CompareString(strUpDown, "", false) == 0)
                {
                  strUpDown = "U";
                  intYkyoriStart = 14850;
                }
                vsPrinter.PenColor = Color.DarkRed;
                if (distanceStarted)
                {
                  if (submain.CLS99999.grEXPDATREAD_TBL.lStartDistance == 0)
                    submain.CLS99999.grEXPDATREAD_TBL.lStartDistance = (int) lastDistance;
                  lastDistance = (long) submain.CLS99999.grEXPDATREAD_TBL.lStartDistance;
                  if (submain.CLS99999.grEXPDATREAD_TBL.lEndDistance == 0)
                    submain.CLS99999.grEXPDATREAD_TBL.lEndDistance = (int) lastDistance;
                  else
                    lastDistance = (long) submain.CLS99999.grEXPDATREAD_TBL.lEndDistance;
                }
                else if (submain.CLS99999.grEXPDATREAD_TBL.lStartDistance != 0)
                  distanceStarted = true;
                startY = (int) Math.Round((double) submain.CLS99999.grEXPDATREAD_TBL.lStartDistance * 10.0 * 0.15);
                endY = (int) Math.Round((double) submain.CLS99999.grEXPDATREAD_TBL.lEndDistance * 10.0 * 0.15);
                distanceDelta = endY - startY;
                TotalDistance += distanceDelta;
                if (Operators.CompareString(strUpDown, "U", false) == 0)
                {
                  distanceY = intYkyoriStart - distanceDelta - carry;
                  carry = 0;
                  if (distanceY < 14100)
                  {
                    carry = 14100 - distanceY;
                    distanceY = 14100;
                  }
                }
                else
                {
                  distanceY = intYkyoriStart + distanceDelta + carry;
                  carry = 0;
                  if (distanceY > 14850)
                  {
                    carry = distanceY - 14850;
                    distanceY = 14850;
                  }
                }
                if (distanceDelta == 0 && carry != 0)
                {
                  if (distanceY == 14100)
                  {
                    distanceY = 14100 + carry;
                    vsPrinter.DrawLine(xPos, 14100, xPos, distanceY);
                  }
                  if (distanceY == 14850)
                  {
                    distanceY = 14850 - carry;
                    vsPrinter.DrawLine(xPos, 14850, xPos, distanceY);
                  }
                }
                while (carry > 400)
                  carry += -400;
                if (intYkyoriStart == distanceY)
                  intYkyoriStart += -1;
                // The first column draws only its vertical step. Every later column also draws a
                // line from the previous column's end point to this column's starting height, so
                // the trace is one connected line across the page.
                if (index == startIndex)
                {
                  vsPrinter.DrawLine(xPos, intYkyoriStart, xPos, distanceY);
                }
                else
                {
                  vsPrinter.DrawLine(xPos, intYkyoriStart, xPos, distanceY);
                  vsPrinter.DrawLine(distancePrevX, distancePrevY, xPos, intYkyoriStart);
                }
                // The end point of this column is where the next column's connecting line starts.
                distancePrevX = xPos;
                distancePrevY = distanceY;
                intYkyoriStart = distanceY;
                if (distanceY == 14100)
                  strUpDown = "D";
                if (distanceY == 14850)
                  strUpDown = "U";
                vsPrinter.PenColor = Color.Blue;
                if (Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lEng_Max / 100.0) > 50.0)
                {
                  Ytemp = 15050;
                }
                else
                {
                  Ytemp = (int) Math.Round(15800.0 - Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lEng_Max / 100.0) * 15.0);
                }
                if (Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lEng_Min / 100.0) > 50.0)
                {
                  Ybottom = 15050;
                }
                else
                {
                  Ybottom = (int) Math.Round(15800.0 - Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lEng_Min / 100.0) * 15.0);
                }
                // In this view a flat engine range moves its top by 15.
                if (Ytemp == Ybottom)
                  Ytemp += -15;
                if (startIndex == index)
                  vsPrinter.DrawLine(xPos, Ytemp, xPos, Ybottom);
                else if (engPrevMin < Ytemp)
                  vsPrinter.DrawLine(xPos, engPrevMin, xPos, Ybottom);
                else if (engPrevMax > Ybottom)
                  vsPrinter.DrawLine(xPos, Ytemp, xPos, engPrevMax);
                else
                  vsPrinter.DrawLine(xPos, Ytemp, xPos, Ybottom);
                engPrevMin = Ybottom;
                engPrevMax = Ytemp;
              }
              else if (ret != DTSA_NODATA && !submain.CLS99999.FncDLLErr(ret))
                return;
              ++index;
            }
            vsPrinter = null;
          }
          else
          {
            // 4-minute view: each column is one half-second unit, so 480 columns cover four
            // minutes. pageSeconds is the page start's offset from midnight and is used only by
            // the end-column test after the loop.
            pageDate = Conversions.ToDate(Strings.Format((object) printStartPageDate, "yyyy/MM/dd 00:00:00"));
            long pageSeconds = DateAndTime.DateDiff(DateInterval.Second, pageDate, printStartPageDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
            if (Strings.Format((object) printStartPageDate, "yyyy/MM/dd HH:mm").CompareTo(Strings.Format((object) submain.CLS99999.gdtBasic[0].RecStart, "yyyy/MM/dd HH:mm")) > 0)
            {
              startIndex = 0;
            }
            else
            {
              seconds = (int) Math.Round(Conversions.ToDouble(Strings.Format((object) submain.CLS99999.gdtBasic[0].RecStart, "HH")) * 60.0 * 60.0);
              seconds = (int) Math.Round((double) seconds + Conversions.ToDouble(Strings.Format((object) submain.CLS99999.gdtBasic[0].RecStart, "mm")) * 60.0);
              seconds = (int) Math.Round((double) seconds + Conversions.ToDouble(Strings.Format((object) submain.CLS99999.gdtBasic[0].RecStart, "ss")));
              // Seconds within the 4-minute window, doubled into half-second columns. This aligns
              // only when the page starts on a 4-minute boundary. Example: RecStart 10:15:30 on a
              // page starting 10:12 gives 36930 % 240 = 210, so the column is 420.
              startIndex = seconds % 240;
              startIndex *= 2;
            }
            if (Strings.Format((object) printStartPageDate.AddMinutes(4.0), "yyyy/MM/dd HH:mm").CompareTo(Strings.Format((object) submain.CLS99999.gdtBasic[0].RecEnd, "yyyy/MM/dd HH:mm")) <= 0)
            {
              endIndex = 481;
            }
            else
            {
              // Whole days add multiples of 86400, which is 360 * 240, so they do not change the
              // remainder taken below.
              seconds = (int) (DateAndTime.DateDiff(DateInterval.Day, printStartPageDate, submain.CLS99999.gdtBasic[0].RecEnd, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1) * 60L * 60L * 24L);
              seconds = (int) Math.Round((double) seconds + Conversions.ToDouble(Strings.Format((object) submain.CLS99999.gdtBasic[0].RecEnd, "HH")) * 60.0 * 60.0);
              seconds = (int) Math.Round((double) seconds + Conversions.ToDouble(Strings.Format((object) submain.CLS99999.gdtBasic[0].RecEnd, "mm")) * 60.0);
              seconds = (int) Math.Round((double) seconds + Conversions.ToDouble(Strings.Format((object) submain.CLS99999.gdtBasic[0].RecEnd, "ss")));
              // Example: RecEnd 10:14:00 on the 10:12 page gives 36840 % 240 = 120, so endIndex is
              // 240 and the loop ends at 239.
              endIndex = seconds % 240;
              endIndex *= 2;
              if (endIndex == 0 & !(submain.CLS99999.gdtBasic[0].RecEnd.Second == 0 & submain.CLS99999.gdtBasic[0].RecEnd.Minute % 4 == 0))
                endIndex = 481;
            }
            if (startIndex > 480)
              startIndex = 481;
            if (endIndex > 480)
              endIndex = 481;
            ret = DTSA_GetExpandDataInfo(ref submain.CLS99999.grEXPDATAINFO_TIME_TBL, ref submain.CLS99999.grEXPDATAINFO_NAME_TBL, ref submain.CLS99999.grEXPDATAINFO_RUN_TBL);
            if (ret != 0)
              submain.CLS99999.FncDLLErr(ret);
            recStartDate = Conversions.ToDate(Strings.Format((object) submain.CLS99999.gdtBasic[0].RecStart, "yyyy/MM/dd 00:00:00"));
            baseOffset = DateAndTime.DateDiff(DateInterval.Day, recStartDate, pageDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1) * 172800L;
            // The offset counts the page's hour and minute but not its seconds. Example: a page at
            // 10:12 adds (36000 + 720) * 2 = 73440.
            baseOffset += (long) ((printStartPageDate.Hour * 3600 + printStartPageDate.Minute * 60) * 2);
            AxVSPrinter vsPrinter = objForm.VSPrinter;
            vsPrinter.PenWidth = (object) 15;
            int lastIndex = endIndex - 1;
            index = startIndex;
            while (index <= lastIndex)
            {
              xPos = xOrigin + xStep * index;
              // The printer's X1, X2, Y1 and Y2 properties hold the distance segment that the Draw
              // setting renders further down.
              vsPrinter.X1 = (object) xPos;
              vsPrinter.X2 = (object) xPos;
              readPos = baseOffset + (long) index;
              // One unit is read per column, so each column shows a single half-second record.
              ret = DTSA_ExpandDataRead((int) readPos, 1, ref submain.CLS99999.grEXPDATREAD_TBL);
              if (ret == 0)
              {
                vsPrinter.PenColor = Color.DarkRed;
                if (Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lSpd_Max / 10.0) > 140.0)
                {
                  Ytemp = 9500;
                }
                else
                {
                  Ytemp = (int) Math.Round(13700.0 - Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lSpd_Max / 5.0) * 15.0);
                  if (submain.CLS99999.grEXPDATREAD_TBL.lSpd_Max % 5 > 2)
                    Ytemp += -15;
                }
                if (Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lSpd_Min / 10.0) > 140.0)
                {
                  Ybottom = 9500;
                }
                else
                {
                  Ybottom = (int) Math.Round(13700.0 - Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lSpd_Min / 5.0) * 15.0);
                  if (submain.CLS99999.grEXPDATREAD_TBL.lSpd_Min % 5 > 2)
                    Ybottom += -15;
                }
                if (Ytemp == Ybottom)
                  Ytemp += -15;
                if (startIndex == index)
                  vsPrinter.DrawLine(xPos, Ytemp, xPos, Ybottom);
                else if (speedPrevMin < Ytemp)
                  vsPrinter.DrawLine(xPos, speedPrevMin, xPos, Ybottom);
                else if (speedPrevMax > Ybottom)
                  vsPrinter.DrawLine(xPos, Ytemp, xPos, speedPrevMax);
                else
                  vsPrinter.DrawLine(xPos, Ytemp, xPos, Ybottom);
                speedPrevMin = Ybottom;
                speedPrevMax = Ytemp;
                vsPrinter.PenColor = Color.DarkRed;
                if (distanceStarted)
                {
                  if (submain.CLS99999.grEXPDATREAD_TBL.lStartDistance == 0)
                    submain.CLS99999.grEXPDATREAD_TBL.lStartDistance = (int) lastDistance;
                  lastDistance = (long) submain.CLS99999.grEXPDATREAD_TBL.lStartDistance;
                  if (submain.CLS99999.grEXPDATREAD_TBL.lEndDistance == 0)
                    submain.CLS99999.grEXPDATREAD_TBL.lEndDistance = (int) lastDistance;
                  else
                    lastDistance = (long) submain.CLS99999.grEXPDATREAD_TBL.lEndDistance;
                }
                else if (submain.CLS99999.grEXPDATREAD_TBL.lStartDistance != 0)
                  distanceStarted = true;
                // The distance, divided by 10, is taken modulo 100 and scaled by 15, which places
                // it 0 to 1500 through a repeating window. Positions under 750 map to 750 - y, and
                // positions from 750 up map to y - 750, so the trace folds back and forth across
                // the 750-high band. Example: 12340 gives 34 * 15 = 510, which is offset 240, or Y
                // 14340.
                startY = (int) Math.Round((double) submain.CLS99999.grEXPDATREAD_TBL.lStartDistance / 10.0 % 100.0 * 15.0);
                endY = (int) Math.Round((double) submain.CLS99999.grEXPDATREAD_TBL.lEndDistance / 10.0 % 100.0 * 15.0);
                // Integer division by 1000 tells whether start and end fall in the same window.
                // Example: 12340 and 12400 both give 12.
                if (submain.CLS99999.grEXPDATREAD_TBL.lStartDistance / 1000 == submain.CLS99999.grEXPDATREAD_TBL.lEndDistance / 1000)
                {
                  // Both ends before the fold: a plain segment. If the end passes the fold, Y2
                  // runs to 0 at the top of the band, and Y1 is chosen between 750 - startY and
                  // endY - 750 by comparing startY with gcDistanceBandSpan - endY.
                  if (startY < 750)
                  {
                    if (endY <= 750)
                    {
                      vsPrinter.Y1 = (object) (750 - startY);
                      vsPrinter.Y2 = (object) (750 - endY);
                    }
                    else
                    {
                      if (gcDistanceBandSpan - endY > startY)
                        vsPrinter.Y1 = (object) (750 - startY);
                      else
                        vsPrinter.Y1 = (object) (endY - 750);
                      vsPrinter.Y2 = (object) 0;
                    }
                  }
                  else if (endY >= 750)
                  {
                    vsPrinter.Y2 = (object) (startY - 750);
                    vsPrinter.Y1 = (object) (endY - 750);
                  }
                  else
                  {
                    if (endY > gcDistanceBandSpan - startY)
                      vsPrinter.Y2 = (object) (750 - endY);
                    else
                      vsPrinter.Y2 = (object) (startY - 750);
                    vsPrinter.Y1 = (object) 750;
                  }
                  // Offsets are relative to the top of the band. Adding 14100 puts them at 14100
                  // to 14850 on the page.
                  vsPrinter.Y1 = Operators.AddObject(vsPrinter.Y1, (object) 14100);
                  vsPrinter.Y2 = Operators.AddObject(vsPrinter.Y2, (object) 14100);
                }
                else
                {
                  // Start and end in different windows: in most cases the segment fills the whole
                  // band from 750 to 0. When the start is past the fold and the end is not, the
                  // same choice as in the same-window case applies.
                  if (startY < 750)
                  {
                    vsPrinter.Y1 = (object) 750;
                    vsPrinter.Y2 = (object) 0;
                  }
                  else if (endY >= 750)
                  {
                    vsPrinter.Y1 = (object) 750;
                    vsPrinter.Y2 = (object) 0;
                  }
                  else
                  {
                    if (endY > gcDistanceBandSpan - startY)
                      vsPrinter.Y2 = (object) (750 - endY);
                    else
                      vsPrinter.Y2 = (object) (startY - 750);
                    vsPrinter.Y1 = (object) 750;
                  }
                  vsPrinter.Y1 = Operators.AddObject(vsPrinter.Y1, (object) 14100);
                  vsPrinter.Y2 = Operators.AddObject(vsPrinter.Y2, (object) 14100);
                }
                // A zero-height segment gets one unit added so it still prints.
                if (Operators.ConditionalCompareObjectEqual(vsPrinter.Y1, vsPrinter.Y2, false))
                {
                  vsPrinter.Y2 = Operators.AddObject(vsPrinter.Y2, (object) 1);
                }
                // The first column draws a single point at (X1, Y1). Later columns replace X1 and
                // Y1 with the previous column's end point and draw from there to (X2, Y2). Because
                // of this, only Y2 decides where the trace goes next.
                if (index == startIndex)
                {
                  vsPrinter.X2 = RuntimeHelpers.GetObjectValue(vsPrinter.X1);
                  vsPrinter.Y2 = RuntimeHelpers.GetObjectValue(vsPrinter.Y1);
                  // doLine draws between the X1, Y1, X2 and Y2 values set above.
                  vsPrinter.Draw = VSPrinter8Lib.DrawSettings.doLine;
                }
                else
                {
                  vsPrinter.X1 = (object) distancePrevX;
                  vsPrinter.Y1 = (object) distancePrevY;
                  vsPrinter.Draw = VSPrinter8Lib.DrawSettings.doLine;
                }
                // X2 and Y2 become the start point of the next column's line.
                distancePrevX = Conversions.ToInteger(vsPrinter.X2);
                distancePrevY = Conversions.ToInteger(vsPrinter.Y2);
                vsPrinter.PenColor = Color.Blue;
                if (Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lEng_Max / 100.0) > 50.0)
                {
                  Ytemp = 15050;
                }
                else
                {
                  Ytemp = (int) Math.Round(15800.0 - Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lEng_Max / 100.0) * 15.0);
                }
                if (Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lEng_Min / 100.0) > 50.0)
                {
                  Ybottom = 15050;
                }
                else
                {
                  Ybottom = (int) Math.Round(15800.0 - Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lEng_Min / 100.0) * 15.0);
                }
                // A flat engine range moves its top up by 1.
                if (Ybottom == Ytemp)
                  Ytemp += -1;
                if (startIndex == index)
                  vsPrinter.DrawLine(xPos, Ytemp, xPos, Ybottom);
                else if (engPrevMin < Ytemp)
                  vsPrinter.DrawLine(xPos, engPrevMin, xPos, Ybottom);
                else if (engPrevMax > Ybottom)
                  vsPrinter.DrawLine(xPos, Ytemp, xPos, engPrevMax);
                else
                  vsPrinter.DrawLine(xPos, Ytemp, xPos, Ybottom);
                engPrevMin = Ybottom;
                engPrevMax = Ytemp;
              }
              else if (ret != DTSA_NODATA && !submain.CLS99999.FncDLLErr(ret))
                return;
              ++index;
            }
            // Draws one more column for the recorded end when endIndex falls strictly inside this
            // page's range. Example: Ipage 1 and a page starting at midnight (pageSeconds 0) give
            // the test 0 < endIndex < 480.
            if ((long) endIndex < (long) (Ipage * 4 * 60 * 2) + pageSeconds * 2L & (long) endIndex > (long) ((Ipage - 1) * 4 * 60 * 2) + pageSeconds * 2L)
            {
              // The modulo keeps the column inside the page's 480 positions.
              xPos = xOrigin + xStep * (endIndex % 480);
              vsPrinter.X1 = (object) xPos;
              vsPrinter.X2 = (object) xPos;
              // The end column's unit on this page, the one after the loop's last read.
              ret = DTSA_ExpandDataRead((int) (baseOffset + (long) endIndex), 1, ref submain.CLS99999.grEXPDATREAD_TBL);
              if (ret == 0)
              {
                vsPrinter.PenColor = Color.DarkRed;
                if (Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lSpd_Max / 10.0) > 140.0)
                {
                  Ytemp = 9500;
                }
                else
                {
                  Ytemp = (int) Math.Round(13700.0 - Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lSpd_Max / 5.0) * 15.0);
                  if (submain.CLS99999.grEXPDATREAD_TBL.lSpd_Max % 5 > 2)
                    Ytemp += -15;
                }
                if (Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lSpd_Min / 10.0) > 140.0)
                {
                  Ybottom = 9500;
                }
                else
                {
                  Ybottom = (int) Math.Round(13700.0 - Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lSpd_Min / 5.0) * 15.0);
                  if (submain.CLS99999.grEXPDATREAD_TBL.lSpd_Min % 5 > 2)
                    Ybottom += -15;
                }
                if (Ytemp == Ybottom)
                  Ytemp += -1;
                // After the loop, index equals endIndex if the loop ran, and startIndex if it did
                // not. So the first-column case applies here only when no loop column was drawn.
                if (startIndex == index)
                  vsPrinter.DrawLine(xPos, Ytemp, xPos, Ybottom);
                else if (speedPrevMin < Ytemp)
                  vsPrinter.DrawLine(xPos, speedPrevMin, xPos, Ybottom);
                else if (speedPrevMax > Ybottom)
                  vsPrinter.DrawLine(xPos, Ytemp, xPos, speedPrevMax);
                else
                  vsPrinter.DrawLine(xPos, Ytemp, xPos, Ybottom);
                speedPrevMin = Ybottom;
                speedPrevMax = Ytemp;
                vsPrinter.PenColor = Color.DarkRed;
                if (distanceStarted)
                {
                  if (submain.CLS99999.grEXPDATREAD_TBL.lStartDistance == 0)
                    submain.CLS99999.grEXPDATREAD_TBL.lStartDistance = (int) lastDistance;
                  lastDistance = (long) submain.CLS99999.grEXPDATREAD_TBL.lStartDistance;
                  if (submain.CLS99999.grEXPDATREAD_TBL.lEndDistance == 0)
                    submain.CLS99999.grEXPDATREAD_TBL.lEndDistance = (int) lastDistance;
                  else
                    lastDistance = (long) submain.CLS99999.grEXPDATREAD_TBL.lEndDistance;
                }
                else if (submain.CLS99999.grEXPDATREAD_TBL.lStartDistance != 0)
                  distanceStarted = true;
                startY = (int) Math.Round((double) submain.CLS99999.grEXPDATREAD_TBL.lStartDistance / 10.0 % 100.0 * 15.0);
                endY = (int) Math.Round((double) submain.CLS99999.grEXPDATREAD_TBL.lEndDistance / 10.0 % 100.0 * 15.0);
                if (submain.CLS99999.grEXPDATREAD_TBL.lStartDistance / 1000 == submain.CLS99999.grEXPDATREAD_TBL.lEndDistance / 1000)
                {
                  if (startY < 750)
                  {
                    if (endY <= 750)
                    {
                      vsPrinter.Y1 = (object) (750 - startY);
                      vsPrinter.Y2 = (object) (750 - endY);
                    }
                    else
                    {
                      if (gcDistanceBandSpan - endY > startY)
                        vsPrinter.Y1 = (object) (750 - startY);
                      else
                        vsPrinter.Y1 = (object) (endY - 750);
                      vsPrinter.Y2 = (object) 0;
                    }
                  }
                  else if (endY >= 750)
                  {
                    vsPrinter.Y2 = (object) (startY - 750);
                    vsPrinter.Y1 = (object) (endY - 750);
                  }
                  else
                  {
                    if (endY > gcDistanceBandSpan - startY)
                      vsPrinter.Y2 = (object) (750 - endY);
                    else
                      vsPrinter.Y2 = (object) (startY - 750);
                    vsPrinter.Y1 = (object) 750;
                  }
                  vsPrinter.Y1 = Operators.AddObject(vsPrinter.Y1, (object) 14100);
                  vsPrinter.Y2 = Operators.AddObject(vsPrinter.Y2, (object) 14100);
                }
                else
                {
                  if (startY < 750)
                  {
                    vsPrinter.Y1 = (object) 750;
                    vsPrinter.Y2 = (object) 0;
                  }
                  else if (endY >= 750)
                  {
                    vsPrinter.Y1 = (object) 750;
                    vsPrinter.Y2 = (object) 0;
                  }
                  else
                  {
                    if (endY > gcDistanceBandSpan - startY)
                      vsPrinter.Y2 = (object) (750 - endY);
                    else
                      vsPrinter.Y2 = (object) (startY - 750);
                    vsPrinter.Y1 = (object) 750;
                  }
                  vsPrinter.Y1 = Operators.AddObject(vsPrinter.Y1, (object) 14100);
                  vsPrinter.Y2 = Operators.AddObject(vsPrinter.Y2, (object) 14100);
                }
                if (Operators.ConditionalCompareObjectEqual(vsPrinter.Y1, vsPrinter.Y2, false))
                {
                  vsPrinter.Y2 = Operators.AddObject(vsPrinter.Y2, (object) 1);
                }
                // Always joins from the last stored point, with no first-column case.
                // distancePrevX and distancePrevY keep their starting values if no earlier column
                // drew.
                vsPrinter.X1 = (object) distancePrevX;
                vsPrinter.Y1 = (object) distancePrevY;
                vsPrinter.Draw = VSPrinter8Lib.DrawSettings.doLine;
                // The stored end point is never read after this column; it is updated the same way
                // as in the loop.
                distancePrevX = Conversions.ToInteger(vsPrinter.X2);
                distancePrevY = Conversions.ToInteger(vsPrinter.Y2);
                vsPrinter.PenColor = Color.Blue;
                if (Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lEng_Max / 100.0) > 50.0)
                {
                  Ytemp = 15050;
                }
                else
                {
                  Ytemp = (int) Math.Round(15800.0 - Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lEng_Max / 100.0) * 15.0);
                }
                if (Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lEng_Min / 100.0) > 50.0)
                {
                  Ybottom = 15050;
                }
                else
                {
                  Ybottom = (int) Math.Round(15800.0 - Conversion.Fix((double) submain.CLS99999.grEXPDATREAD_TBL.lEng_Min / 100.0) * 15.0);
                }
                if (Ybottom == Ytemp)
                  Ytemp += -1;
                if (startIndex == index)
                  vsPrinter.DrawLine(xPos, Ytemp, xPos, Ybottom);
                else if (engPrevMin < Ytemp)
                  vsPrinter.DrawLine(xPos, engPrevMin, xPos, Ybottom);
                else if (engPrevMax > Ybottom)
                  vsPrinter.DrawLine(xPos, Ytemp, xPos, engPrevMax);
                else
                  vsPrinter.DrawLine(xPos, Ytemp, xPos, Ybottom);
                engPrevMin = Ybottom;
                engPrevMax = Ytemp;
              }
              else if (ret != DTSA_NODATA && !submain.CLS99999.FncDLLErr(ret))
                return;
            }
            // Only clears this local reference.
            vsPrinter = null;
          }
        }
        catch (Exception ex)
        {
          // Any exception is reported through FncRebootErrMsg with the Err description and is not
          // rethrown. Lines drawn before the failure stay on the page.
          ProjectData.SetProjectError(ex);
          string errDetail = "";
          // errDetail starts empty and is passed by reference, so FncRebootErrMsg can write into
          // it; this method does not read it afterwards.
          submain.CLS99999.FncRebootErrMsg("DigiV00200F.SubDegiGrafuMaxPoint_NEW", Information.Err().Description, ref errDetail);
          ProjectData.ClearProjectError();
        }
      }
    }
  }
}
