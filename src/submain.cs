using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;

namespace C1DigiUserSoft
{
  [StandardModule]
  internal sealed class submain
  {
    public static DigiV99999 CLS99999;

    [STAThread]
    public static void Main(string[] args)
    {
      DigiV00106F objForm = submain.SubStart(args);
      if (objForm == null)
        return;
      Application.Run(objForm);
    }

    // Loads the recording named by args(0) and draws the first page of the view args(1) from the
    // page start args(2). Returns Nothing when the recording cannot be loaded.
    public static DigiV00106F SubStart(string[] args)
    {
      submain.CLS99999 = new DigiV99999();
      int ret = DigiV99999.DTSA_ExpandData(args[0]);
      if (ret != 0)
      {
        submain.CLS99999.FncDLLErr(ret);
        return null;
      }
      DigiV99999.DTSA_GetExpandDataInfo(ref submain.CLS99999.grEXPDATAINFO_TIME_TBL, ref submain.CLS99999.grEXPDATAINFO_NAME_TBL, ref submain.CLS99999.grEXPDATAINFO_RUN_TBL);
      submain.CLS99999.gdtBasic[0].RecStart = submain.CLS99999.grEXPDATAINFO_TIME_TBL.dtRecStart;
      submain.CLS99999.gdtBasic[0].RecEnd = submain.CLS99999.grEXPDATAINFO_TIME_TBL.dtRecEnd;
      DigiV00106F objForm = new DigiV00106F();
      submain.CLS99999.SubDegiGrafuMaxPoint_NEW(objForm, Conversions.ToDate(args[2]), 1, (object) Conversions.ToInteger(args[1]));
      return objForm;
    }
  }
}
