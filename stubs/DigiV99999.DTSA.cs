// Stand-in for the tachograph vendor's data DLL, which is not to be had here. It loads a recording
// from a text file instead: the first line is the start time, "yyyy/MM/dd HH:mm:ss"; each further
// line is one read unit (half a second), "speed,distance,engine", or empty where nothing is recorded.
// Positions count half seconds from 00:00:00 of the start day.
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace C1DigiUserSoft
{
  public partial class DigiV99999
  {
    public const int DTSA_NODATA = 3501;
    public const int DTSA_ERR_READ = 3502;
    private static DateTime mdtRecStart;
    private static long mlngFirstPos;
    private static List<int[]> mlstUnits;

    public static int DTSA_ExpandData(string fileName)
    {
      try
      {
        string[] lines = File.ReadAllLines(fileName);
        DateTime recStart = DateTime.ParseExact(lines[0], "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
        List<int[]> units = new List<int[]>();
        int lastLine = checked (lines.Length - 1);
        int index = 1;
        while (index <= lastLine)
        {
          if (lines[index].Trim().Length == 0)
          {
            units.Add(null);
          }
          else
          {
            string[] values = Strings.Split(lines[index], ",");
            units.Add(new int[3]
            {
              Conversions.ToInteger(values[0]),
              Conversions.ToInteger(values[1]),
              Conversions.ToInteger(values[2])
            });
          }
          checked { ++index; }
        }
        DigiV99999.mdtRecStart = recStart;
        DigiV99999.mlngFirstPos = checked ((long) Math.Round(recStart.TimeOfDay.TotalSeconds) * 2L);
        DigiV99999.mlstUnits = units;
        return 0;
      }
      catch (Exception ex)
      {
        ProjectData.SetProjectError(ex);
        ProjectData.ClearProjectError();
        return DigiV99999.DTSA_ERR_READ;
      }
    }

    public static int DTSA_GetExpandDataInfo(ref EXPDATAINFO_TIME_TBL timeTbl, ref EXPDATAINFO_NAME_TBL nameTbl, ref EXPDATAINFO_RUN_TBL runTbl)
    {
      if (DigiV99999.mlstUnits == null)
        return DigiV99999.DTSA_ERR_READ;
      timeTbl.dtRecStart = DigiV99999.mdtRecStart;
      timeTbl.dtRecEnd = DigiV99999.mdtRecStart.AddSeconds((double) checked (DigiV99999.mlstUnits.Count - 1) / 2.0);
      return 0;
    }

    public static int DTSA_ExpandDataRead(int pos, int count, ref EXPDATREAD_TBL tbl)
    {
      EXPDATREAD_TBL read = new EXPDATREAD_TBL();
      bool found = false;
      long unitPos = (long) pos;
      while (unitPos < checked ((long) pos + (long) count))
      {
        long unitIndex = checked (unitPos - DigiV99999.mlngFirstPos);
        if (unitIndex >= 0L && unitIndex < (long) DigiV99999.mlstUnits.Count && DigiV99999.mlstUnits[checked ((int) unitIndex)] != null)
        {
          int[] unit = DigiV99999.mlstUnits[checked ((int) unitIndex)];
          if (!found)
          {
            read.lSpd_Max = unit[0];
            read.lSpd_Min = unit[0];
            read.lStartDistance = unit[1];
            read.lEng_Max = unit[2];
            read.lEng_Min = unit[2];
            found = true;
          }
          read.lSpd_Max = Math.Max(read.lSpd_Max, unit[0]);
          read.lSpd_Min = Math.Min(read.lSpd_Min, unit[0]);
          read.lEndDistance = unit[1];
          read.lEng_Max = Math.Max(read.lEng_Max, unit[2]);
          read.lEng_Min = Math.Min(read.lEng_Min, unit[2]);
        }
        checked { ++unitPos; }
      }
      if (!found)
        return DigiV99999.DTSA_NODATA;
      tbl = read;
      return 0;
    }
  }
}
