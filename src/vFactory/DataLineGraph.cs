/*
 * Keeps a rolling history for up to six keyed elements and draws it as coloured curves over light
 * grid lines with value labels. startSampling works out how many samples the plot's pixel width
 * holds and sets a WinForms timer so that many samples span the chosen time window. Each tick
 * appends converted values to the per-key lists and trims them to that count, but only while
 * bRunning is set. addGraphics reads those lists through getColorAL and getHeightFromData, then
 * uses getCenterLineY, getDividerIncrements and getCenterishLineLocation to place round-numbered
 * grid lines and labels.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using Renrorio;

namespace vFactory {
  class DataLineGraph {
    /// <summary>
    /// One sample per horizontal pixel; the same value divides the plot width in getSamplesNeeded
    /// and spaces the curve points in addGraphics.
    /// </summary>
    static int iPixelSampleSpacing = 1;
    public int iColor6;
    public float fMin;
    public float fMax;

    public Renrorio.Element eKey1 = new Element();
    public Renrorio.Element eKey2 = new Element();
    public Renrorio.Element eKey3 = new Element();
    public Renrorio.Element eKey4 = new Element();
    public Renrorio.Element eKey5 = new Element();
    public Renrorio.Element eKey6 = new Element();

    public int iColor1 = 5;
    public int iColor2 = 4;
    public int iColor3 = 3;
    public int iColor4 = 2;
    public int iColor5 = 1;

    /// <summary>
    /// One history per key, holding boxed floats oldest first. The timer fills them, and
    /// transferDataOnly does not copy them.
    /// </summary>
    public ArrayList al1 = new ArrayList();
    public ArrayList al2 = new ArrayList();
    public ArrayList al3 = new ArrayList();
    public ArrayList al4 = new ArrayList();
    public ArrayList al5 = new ArrayList();
    public ArrayList al6 = new ArrayList();

    public enum timeIncrement { minute, hour, day };

    /// <summary>
    /// Length of the time window, counted in units of myTimeInc.
    /// </summary>
    public int iTimeLength = 30;

    public int iHistory = -1;

    /// <summary>
    /// Copies keys, colours, scale limits, the time increment and the window length; input must be
    /// a DataLineGraph or the cast throws. The new instance starts with empty histories, its own
    /// timer and cleared flags.
    /// </summary>
    public static DataLineGraph transferDataOnly(object input) {
      DataLineGraph dlg = new DataLineGraph();

      dlg.eKey1 = Element.transferDataOnly(((DataLineGraph)input).eKey1);
      dlg.eKey2 = Element.transferDataOnly(((DataLineGraph)input).eKey2);
      dlg.eKey3 = Element.transferDataOnly(((DataLineGraph)input).eKey3);
      dlg.eKey4 = Element.transferDataOnly(((DataLineGraph)input).eKey4);
      dlg.eKey5 = Element.transferDataOnly(((DataLineGraph)input).eKey5);
      dlg.eKey6 = Element.transferDataOnly(((DataLineGraph)input).eKey6);

      dlg.iColor1 = ((DataLineGraph)input).iColor1;
      dlg.iColor2 = ((DataLineGraph)input).iColor2;
      dlg.iColor3 = ((DataLineGraph)input).iColor3;
      dlg.iColor4 = ((DataLineGraph)input).iColor4;
      dlg.iColor5 = ((DataLineGraph)input).iColor5;
      dlg.iColor6 = ((DataLineGraph)input).iColor6;

      dlg.fMin = ((DataLineGraph)input).fMin;
      dlg.fMax = ((DataLineGraph)input).fMax;

      // A value outside the three named members leaves the copy at the enum default, minute.
      switch (((DataLineGraph)input).myTimeInc) {
        case timeIncrement.minute:
          dlg.myTimeInc = timeIncrement.minute;
          break;
        case timeIncrement.hour:
          dlg.myTimeInc = timeIncrement.hour;
          break;
        case timeIncrement.day:
          dlg.myTimeInc = timeIncrement.day;
          break;
      }

      dlg.iTimeLength = ((DataLineGraph)input).iTimeLength;

      return dlg;
    }

    /// <summary>
    /// Only exact, case-sensitive "hour" and "day" match; any other string, including null, falls
    /// to minute.
    /// </summary>
    public static timeIncrement stringToTimeIncrement(string sInput) {
      switch (sInput) {
        case "hour": return timeIncrement.hour;
        case "day": return timeIncrement.day;
        default: return timeIncrement.minute;
      }
    }

    /// <summary>
    /// Uses the same padding formula as addGraphics, so the count equals the plot's pixel width:
    /// tool width 4 with spacing 20 gives 56 samples.
    /// </summary>
    public static int getSamplesNeeded(Tool inputTool) {
      int iPadding = 3 * inputTool.width / 2;
      int iGraphWidth = (inputTool.width * Grid.iGridSpacing) - (4 * iPadding);

      //number of x pixels in the graph area
      int iPixels = iGraphWidth / iPixelSampleSpacing;

      return iPixels;
    }

    /// <summary>
    /// Turns the window into seconds, then into milliseconds per sample. For 30 minutes and 56
    /// samples, 1800 s × 1000 / 56 ≈ 32142.86, truncated to 32142 ms.
    /// </summary>
    public static int getSampleFrequencyMSBetweenSamples(int iSamplesNeeded, timeIncrement timeInc, int iTimeLength) {
      //how many seconds of information
      float fSimplifiedTimeLength = iTimeLength * 60;
      switch (timeInc) {
        case timeIncrement.hour:
          fSimplifiedTimeLength *= 60f;
          break;
        case timeIncrement.day:
          fSimplifiedTimeLength *= 60f * 24f;
          break;
      }

      //how many ms in between each sample
      float fMSBetweenSamples = fSimplifiedTimeLength * 1000 / iSamplesNeeded;

      return (int)fMSBetweenSamples;
    }

    /// <summary>
    /// Picks a round step and a round centre value, then draws up to nine horizontal lines at the
    /// centre ± i steps, for i from 4 to -4. The caller chooses labels or lines with bShowText, and
    /// optionally adds four vertical lines at fifths of the plot.
    /// </summary>
    static public void getCenterLineY(Graphics inputGFX, DataLineGraph inputDLG,
      int iWidth, int iWidthInside, int iXShift, int iYShift, bool bShowText, bool bShowVerticalLines) {
      int iDividerIncrements = getDividerIncrements((int)inputDLG.fMin, (int)inputDLG.fMax);

      int iCenterLocation = getCenterishLineLocation((int)inputDLG.fMin, (int)inputDLG.fMax, iDividerIncrements);

      //get rid of the highest/lowest increments that intersect with the graph height
      int iPadding = ((int)inputDLG.fMax - (int)inputDLG.fMin) / 20;
      int iMaxHeight = (int)inputDLG.fMax - iPadding;
      int iMinHeight = (int)inputDLG.fMin + iPadding;

      int iEquilibriumIncrement = 0;

      Pen pLightBlue = new Pen(Color.FromArgb(235, 235, 235), 1.0f);

      // Spacing is half the whole steps on the wider side of the centre. For limits 0 and 100, the
      // step is 10, the centre 50 and the band 5..95. The centre is not above 50, so (50 - 5) / 10
      // = 4, halved to 2, giving a spacing of 20 and lines at 90, 70, 50, 30 and 10.
      if (iCenterLocation > (inputDLG.fMax - inputDLG.fMin) / 2f + (inputDLG.fMin)) {
        int iIncrements = (iMaxHeight - iCenterLocation) / iDividerIncrements;
        int iIncrementsAboveCenter = (int)(iIncrements / 2);
        iEquilibriumIncrement = iDividerIncrements * iIncrementsAboveCenter;
      } else {
        int iIncrements = (iCenterLocation - iMinHeight) / iDividerIncrements;
        int iIncrementsBelowCenter = (int)(iIncrements / 2);
        iEquilibriumIncrement = iDividerIncrements * iIncrementsBelowCenter;
      }
      Font fontRenrorio = new Font("Arial", (float)(iWidthInside / 12));
      SizeF sizefText = inputGFX.MeasureString("1", fontRenrorio);

      for (int i = 4; i >= -4; i--) {
        if ((iCenterLocation + (i * iEquilibriumIncrement)) < iMaxHeight && (iCenterLocation + (i * iEquilibriumIncrement)) > iMinHeight) {
          if (bShowText) {
            inputGFX.DrawString(
              (iCenterLocation + (i * iEquilibriumIncrement)).ToString(), fontRenrorio, Brushes.LightBlue,
              iXShift,
              iYShift - getHeightFromData((float)iCenterLocation + (float)(i * iEquilibriumIncrement), inputDLG.fMin, inputDLG.fMax, iWidthInside)
                  - (sizefText.Height / 2.0f));
          } else {
            inputGFX.DrawLine(pLightBlue, iXShift + 1,
              iYShift - getHeightFromData((float)iCenterLocation + (float)(i * iEquilibriumIncrement), inputDLG.fMin, inputDLG.fMax, iWidthInside), iXShift + iWidthInside - 1,
              iYShift - getHeightFromData((float)iCenterLocation + (float)(i * iEquilibriumIncrement), inputDLG.fMin, inputDLG.fMax, iWidthInside));
          }

        }

      }

      if (bShowVerticalLines) {
        // Four lines at one to four fifths of the plot width, each running from just above the
        // bottom edge to just below the top.
        int iVerticalIncrements = iWidthInside / 5;

        for (int i = 1; i < 5; i++) {
          inputGFX.DrawLine(pLightBlue, iXShift + i * iVerticalIncrements, iYShift - 1, iXShift + i * iVerticalIncrements, iYShift - iWidthInside + 1);
        }
      }

      fontRenrorio.Dispose();
      pLightBlue.Dispose();
    }

    /// <summary>
    /// Steps run 1, 5, 10, 50, 100, 500 and so on, growing until about range / 30 is used up. A
    /// range of 100 gives 100/30 ≈ 3.33, so 5. Halving gives 1.67, so 10, and dividing by 5 leaves
    /// 0.33, ending at 10. A range of 1000 ends at 100.
    /// </summary>
    static public int getDividerIncrements(int iMin, int iMax) {
      float fMagnitude = (float)(iMax - iMin);

      int iIncrements = 1;
      fMagnitude = fMagnitude / (float)30;

      if (fMagnitude > 1) { iIncrements *= 5; }

      while (fMagnitude > 1) {
        fMagnitude = fMagnitude / 2;
        if (fMagnitude > 1) { iIncrements = iIncrements * 2; fMagnitude = fMagnitude / (float)5; }
        if (fMagnitude > 1) { iIncrements = iIncrements * 5; }
      }

      return iIncrements;
    }

    /// <summary>
    /// Finds the multiples of the step just above and below the midpoint and returns the nearer
    /// one; a tie goes to the lower. The midpoint uses integer division before becoming a float.
    /// For 0..100 with step 10, the midpoint is 50, iUpper is 50, and 50 is returned.
    /// </summary>
    static public int getCenterishLineLocation(int iMin, int iMax, int iDividerIncrements) {
      float fHalf = (iMax - iMin) / 2 + iMin;

      int iUpper = 0;
      int iLower = 0;

      // iMin minus its remainder is a multiple of the step at or above iMin; for a negative iMin,
      // the C# remainder is negative, so the start rounds toward zero.
      for (iUpper = iMin - iMin % iDividerIncrements; iUpper < fHalf; iUpper += iDividerIncrements) { }
      iLower = iUpper - iDividerIncrements;

      if (iUpper - fHalf < fHalf - iLower) { return iUpper; }
      return iLower;
    }

    /// <summary>
    /// For each key with an address, adds the element, its colour and a list of clamped heights
    /// from its history, so alHeight holds one ArrayList per key. A key with no samples yet gets an
    /// empty list. An exception stops filling and can leave the lists partly built.
    /// </summary>
    static public void getColorAL(DataLineGraph inputDLG, ArrayList alElements, ArrayList alColors, ArrayList alHeight, int iWidth) {
      try {
        if (string.Compare(inputDLG.eKey1.sAddress, "") != 0) {
          alElements.Add(inputDLG.eKey1);

          alColors.Add(inputDLG.iColor1);

          ArrayList alHeights = new ArrayList();
          //foreach ArrayList entry in AL, basegraphwidth/maxDiff
          for (int i = 0; i < inputDLG.al1.Count; i++) {
            alHeights.Add(getHeightFromData((float)inputDLG.al1[i], inputDLG.fMin, inputDLG.fMax, iWidth));
          }
          alHeight.Add(alHeights);
        }

        if (string.Compare(inputDLG.eKey2.sAddress, "") != 0) {
          alElements.Add(inputDLG.eKey2);
          alColors.Add(inputDLG.iColor2);

          ArrayList alHeights = new ArrayList();
          for (int i = 0; i < inputDLG.al2.Count; i++) {
            alHeights.Add(getHeightFromData((float)inputDLG.al2[i], inputDLG.fMin, inputDLG.fMax, iWidth));
          }
          alHeight.Add(alHeights);
        }

        if (string.Compare(inputDLG.eKey3.sAddress, "") != 0) {
          alElements.Add(inputDLG.eKey3);
          alColors.Add(inputDLG.iColor3);

          ArrayList alHeights = new ArrayList();
          for (int i = 0; i < inputDLG.al3.Count; i++) {
            alHeights.Add(getHeightFromData((float)inputDLG.al3[i], inputDLG.fMin, inputDLG.fMax, iWidth));
          }
          alHeight.Add(alHeights);
        }

        if (string.Compare(inputDLG.eKey4.sAddress, "") != 0) {
          alElements.Add(inputDLG.eKey4);
          alColors.Add(inputDLG.iColor4);

          ArrayList alHeights = new ArrayList();
          for (int i = 0; i < inputDLG.al4.Count; i++) {
            alHeights.Add(getHeightFromData((float)inputDLG.al4[i], inputDLG.fMin, inputDLG.fMax, iWidth));
          }
          alHeight.Add(alHeights);
        }

        if (string.Compare(inputDLG.eKey5.sAddress, "") != 0) {
          alElements.Add(inputDLG.eKey5);
          alColors.Add(inputDLG.iColor5);

          ArrayList alHeights = new ArrayList();
          for (int i = 0; i < inputDLG.al5.Count; i++) {
            alHeights.Add(getHeightFromData((float)inputDLG.al5[i], inputDLG.fMin, inputDLG.fMax, iWidth));
          }
          alHeight.Add(alHeights);
        }

        if (string.Compare(inputDLG.eKey6.sAddress, "") != 0) {
          alElements.Add(inputDLG.eKey6);
          alColors.Add(inputDLG.iColor6);

          ArrayList alHeights = new ArrayList();
          for (int i = 0; i < inputDLG.al6.Count; i++) {
            alHeights.Add(getHeightFromData((float)inputDLG.al6[i], inputDLG.fMin, inputDLG.fMax, iWidth));
          }
          alHeight.Add(alHeights);
        }
      } catch { }
    }

    /// <summary>
    /// Maps a value linearly onto 0..iWidth and clamps it: 25 in 0..100 with iWidth 56 gives 14.
    /// When fMin equals fMax, the division gives infinity, which clamps, or NaN, which is returned
    /// as is.
    /// </summary>
    static public float getHeightFromData(float fInput, float fMin, float fMax, int iWidth) {
      float fRawHeight = (float)((fInput - fMin) / (fMax - fMin)) * (float)iWidth;
      if (fRawHeight > iWidth) { fRawHeight = iWidth; }
      else if (fRawHeight < 0) { fRawHeight = 0; }

      return fRawHeight;
    }

    /// <summary>
    /// Set by the first startSampling so that the timer is started only once.
    /// </summary>
    public bool bGettingValues;
    /// <summary>
    /// Cap on each history's length; it stays 0 until startSampling runs.
    /// </summary>
    int iSamplesNeeded;
    /// <summary>
    /// The first call starts the timer. Later calls only recompute the cap and the interval, for a
    /// resized tool or a changed window, and keep the stored samples; lists longer than a new cap
    /// are trimmed on the next tick.
    /// </summary>
    public void startSampling(Tool inputTool) {
      #region start sampling timer
      if (!bGettingValues) {
        bGettingValues = true;
        iSamplesNeeded = getSamplesNeeded(inputTool);
        int iMSBetweenSamples = getSampleFrequencyMSBetweenSamples(iSamplesNeeded, myTimeInc, iTimeLength);
        timerSamples.Interval = iMSBetweenSamples;
        timerSamples.Enabled = true;
        timerSamples.Start();
      } else {
        iSamplesNeeded = getSamplesNeeded(inputTool);
        int iMSBetweenSamples = getSampleFrequencyMSBetweenSamples(iSamplesNeeded, myTimeInc, iTimeLength);
        timerSamples.Interval = iMSBetweenSamples;

        //don't clear al, nothing changed
      }
      #endregion
    }

    public timeIncrement myTimeInc;
    public DateTime timeLastSample = DateTime.Now;

    /// <summary>
    /// A WinForms timer, so Tick runs on the UI thread's message loop rather than a worker thread.
    /// </summary>
    public System.Windows.Forms.Timer timerSamples = new System.Windows.Forms.Timer();

    /// <summary>
    /// While false, ticks store nothing, even though the timer keeps firing.
    /// </summary>
    public bool bRunning;

    /// <summary>
    /// The Tick handler is attached in the constructor, so every instance, including copies made by
    /// transferDataOnly, has one.
    /// </summary>
    public DataLineGraph() {
      timerSamples.Tick += new EventHandler(timerSamples_Tick);
    }

    void timerSamples_Tick(object sender, EventArgs e) {
      try {
        if (bRunning) {
          float fTemp = 0;
          // A key stores a value only when its address is set and the value converts. A failed
          // conversion skips that key for this tick, so histories can differ in length.
          if (string.Compare(eKey1.sAddress, "") != 0 && Form1.objectToFloat(eKey1.dtAddress, eKey1.val, out fTemp)) { al1.Add(fTemp); }
          if (string.Compare(eKey2.sAddress, "") != 0 && Form1.objectToFloat(eKey2.dtAddress, eKey2.val, out fTemp)) { al2.Add(fTemp); }
          if (string.Compare(eKey3.sAddress, "") != 0 && Form1.objectToFloat(eKey3.dtAddress, eKey3.val, out fTemp)) { al3.Add(fTemp); }
          if (string.Compare(eKey4.sAddress, "") != 0 && Form1.objectToFloat(eKey4.dtAddress, eKey4.val, out fTemp)) { al4.Add(fTemp); }
          if (string.Compare(eKey5.sAddress, "") != 0 && Form1.objectToFloat(eKey5.dtAddress, eKey5.val, out fTemp)) { al5.Add(fTemp); }
          if (string.Compare(eKey6.sAddress, "") != 0 && Form1.objectToFloat(eKey6.dtAddress, eKey6.val, out fTemp)) { al6.Add(fTemp); }

          // Drops the oldest samples from the front until each list fits the cap; with a cap of
          // 56, the 57th sample pushes out the first.
          while (al1.Count > iSamplesNeeded) {
            al1.RemoveAt(0);
          }
          while (al2.Count > iSamplesNeeded) {
            al2.RemoveAt(0);
          }
          while (al3.Count > iSamplesNeeded) {
            al3.RemoveAt(0);
          }
          while (al4.Count > iSamplesNeeded) {
            al4.RemoveAt(0);
          }
          while (al5.Count > iSamplesNeeded) {
            al5.RemoveAt(0);
          }
          while (al6.Count > iSamplesNeeded) {
            al6.RemoveAt(0);
          }
        }
      } catch { }
    }

    static public void addGraphics(Tool inputTool, Graphics inputGraphics, int xOffset, int yOffset, bool bGrayScale) {
      DataLineGraph myData = (DataLineGraph)inputTool.data;

      Color cTop = Color.FromArgb(0, 0, 0);
      Color cBottom = Color.FromArgb(160, 160, 160);
      // The smoothing mode is set on the caller's Graphics and left set for any later drawing on
      // it.
      inputGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
      int iX = inputTool.x * Grid.iGridSpacing + 1;
      int iY = inputTool.y * Grid.iGridSpacing + 1;
      int iWidth = inputTool.height * Grid.iGridSpacing - 2;
      int iHeight = inputTool.width * Grid.iGridSpacing - 2;
      Rectangle rSize = new Rectangle(iX, iY, iHeight, iWidth);
      LinearGradientBrush lgb1 = new LinearGradientBrush(rSize, cBottom, cTop, -135.0f);
      LinearGradientBrush lgb2 = new LinearGradientBrush(rSize, cBottom, cTop, 45.0f);

      int iPadding = 3 * inputTool.width / 2;
      int iGraphWidth = (inputTool.width * Grid.iGridSpacing) - (4 * iPadding);

      inputGraphics.FillRectangle(lgb1,
        xOffset + inputTool.width / 2,
        yOffset + inputTool.width / 2,
        inputTool.width * Grid.iGridSpacing - inputTool.width,
        inputTool.height * Grid.iGridSpacing - inputTool.width);
      inputGraphics.FillRectangle(lgb2,
        xOffset + iPadding,
        yOffset + iPadding,
        (inputTool.width * Grid.iGridSpacing) - (2 * iPadding),
        (inputTool.height * Grid.iGridSpacing) - (2 * iPadding));

      int iXPosToDrawFrom = xOffset + 2 * iPadding;
      int iYPosToDrawFrom = yOffset + 2 * iPadding;

      inputGraphics.FillRectangle(Brushes.White, iXPosToDrawFrom, iYPosToDrawFrom, iGraphWidth, iGraphWidth);

      ArrayList alElements = new ArrayList();
      ArrayList alColors = new ArrayList();
      ArrayList alHeight = new ArrayList();
      // Heights are scaled to a quarter-width-smaller range and lifted by width/4 when plotted,
      // keeping curves off the top and bottom edges; with tool width 4, the scale is iGraphWidth -
      // 2 and the lift is 1 pixel.
      getColorAL(myData, alElements, alColors, alHeight, iGraphWidth - inputTool.width / 2);

      if (alElements.Count > 0) {
        //draw the middle line
        getCenterLineY(inputGraphics, myData, iHeight, iGraphWidth,
          xOffset + iPadding * 2, yOffset + iPadding * 2 + iGraphWidth, false, true);

        for (int i = 0; i < alElements.Count; i++) {
          Pen p = new Pen(DrawingMain.getColor(Form1.getBandColor((int)alColors[i]), bGrayScale), 2);

          ArrayList alHeights = (ArrayList)alHeight[i];
          ArrayList al = new ArrayList();
          for (int j = 0; j < alHeights.Count; j++) {
            // The oldest sample sits at the plot's left edge, and each later one sits one pixel to
            // the right; y counts up from the bottom edge.
            Point point1 = new Point(xOffset + iPadding * 2 + j * iPixelSampleSpacing,
              yOffset + iPadding * 2 + iGraphWidth - (int)((float)alHeights[j]) - inputTool.width / 4);
            al.Add(point1);
          }

          Point[] pd = new Point[al.Count];
          for (int j = 0; j < al.Count; j++) { pd[j] = (Point)al[j]; }
          // DrawCurve needs at least two points. With tension 0, the points are joined by straight
          // segments.
          if (al.Count > 1) { inputGraphics.DrawCurve(p, pd, 0); }

          p.Dispose();
        }

        getCenterLineY(inputGraphics, myData, iHeight, iGraphWidth,
          xOffset + iPadding * 2, yOffset + iPadding * 2 + iGraphWidth, true, false);
      }

      lgb1.Dispose();
      lgb2.Dispose();
    }
  }
}
