/*
 * Holds the recording's start and end times and the per-span read results that the data calls fill
 * and the chart code reads, plus two helpers that show a critical message box.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;

namespace C1DigiUserSoft
{
  public struct BASIC_TBL
  {
    public DateTime RecStart;
    public DateTime RecEnd;
  }

  public struct EXPDATAINFO_TIME_TBL
  {
    public DateTime dtRecStart;
    public DateTime dtRecEnd;
  }

  public struct EXPDATAINFO_NAME_TBL
  {
  }

  public struct EXPDATAINFO_RUN_TBL
  {
  }

  /// <summary>
  /// Filled by DTSA_ExpandDataRead for a span of units: speed and engine extremes, and the distance
  /// of the first and last unit holding data.
  /// </summary>
  public struct EXPDATREAD_TBL
  {
    public int lSpd_Max;
    public int lSpd_Min;
    public int lStartDistance;
    public int lEndDistance;
    public int lEng_Max;
    public int lEng_Min;
  }

  public partial class DigiV99999
  {
    public const int gcGraphXOrigin = 1000;
    public const int gcGraphWidth = 400;
    public const int gcDistanceBandSpan = 1500;
    public BASIC_TBL[] gdtBasic = new BASIC_TBL[1];
    public EXPDATAINFO_TIME_TBL grEXPDATAINFO_TIME_TBL;
    public EXPDATAINFO_NAME_TBL grEXPDATAINFO_NAME_TBL;
    public EXPDATAINFO_RUN_TBL grEXPDATAINFO_RUN_TBL;
    public EXPDATREAD_TBL grEXPDATREAD_TBL;
    public string strUpDown = "";
    public int intYkyoriStart;
    public int TotalDistance;

    public bool FncDLLErr(int lngErrCode)
    {
      // Returns false every time, once the user dismisses the box.
      Interaction.MsgBox("The data DLL returned error code " + Conversions.ToString(lngErrCode) + ".", MsgBoxStyle.Critical, null);
      return false;
    }

    public void FncRebootErrMsg(string strProcName, string strErrDescription, ref string strErrDetail)
    {
      // Written to the ref argument before the box shows, so the caller gets the text.
      strErrDetail = "An error occurred in " + strProcName + "." + "\r\n" + strErrDescription + "\r\n" + "Please restart the program.";
      Interaction.MsgBox(strErrDetail, MsgBoxStyle.Critical, null);
    }
  }
}
