/*
 * Describes one grid cell by its kind from the types enum, its rung, row and column, its size
 * overrides and an untyped specific payload. CompareTo gives cells a rung, then row, then column
 * sort order, and validateFunction checks a list of tag pickers.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Renrorio {
  public class cell : IComparable {
    /// <summary>
    /// none is -1 and NC starts at 1, so each later member counts upward from 1 in declaration
    /// order; inserting a member shifts the numbers of all that follow it.
    /// </summary>
    public enum types { none = -1,NC = 1, NO, Rise, Fall, Less, Greater, LessEqual, GreaterEqual,Equal,NotEqual, coilOut, coilSet, coilReturn, coilReset, coilTimer, coilCounter, coilDrum, coilCalc, coilShiftRotate, coilCopy, coilSubroutine, coilLoop, coilLoopBreak, coilNext, coilFilter, coilRamp, coilPID, coilScale, coilStatistics, coilDatabase, coilEmail, coilNetwork, function, 
                        contact, coil, blankHorizontal, rightExtension, wirePoint, wireExtension,comment,start, noop};
    public types CellType = types.none;
    public string sDescription = "";

    public int iCellsHeigh = 1;
    public int iCellsWideOverride = -1;

    public int iRung;
    public int iRow;
    public int iColumn;
    public bool bOneShot;

    public object specific;

    public bool bDrawn;
    public bool bError;

    #region IComparable Members

    /// <summary>
    /// Orders by rung, then row, then column. Passing a non-cell throws InvalidCastException.
    /// </summary>
    public int CompareTo(object obj) {
      cell temp = (cell)obj;

      int iRet = iRung.CompareTo(temp.iRung);
      if (iRet == 0) { iRet = iRow.CompareTo(temp.iRow); }
      if (iRet == 0) { iRet = iColumn.CompareTo(temp.iColumn); }

      return iRet;

    }

    #endregion

    #region errors

    /// <summary>
    /// Checks every entry without stopping at the first invalid one and returns true only if all
    /// report valid, so an empty list gives true. Each entry must be a tagPicker or the cast
    /// throws.
    /// </summary>
    public static bool validateFunction(ArrayList alTPInput) {
      bool bReturn = true;

      for (int i = 0; i < alTPInput.Count; i++) {
        bool bTemp = ((tagPicker)alTPInput[i]).getTagValid();
        if (!bTemp) { bReturn = false; }
      }
      return bReturn;
    }


    #endregion

  }
}
