/*
 * Holds up to six keyed elements for a bar graph, each with a band colour index, plus a shared
 * fMin to fMax scale. transferDataOnly copies that configuration into a fresh instance.
 * addGraphics draws a bevelled frame and a white square plot sized from the tool's grid
 * dimensions. It then asks getColorAL for the keys whose values convert, with matching colours and
 * clamped pixel heights, and draws one outlined bar per key. When nothing converts, it draws five
 * fixed demo bars instead.
 */
using System.Collections;
using System.Drawing;

namespace vFactory {
  class DataBarGraph {
    public int iColor6;
    public float fMin;
    public float fMax;

    public Renrorio.Element eKey1 = new Renrorio.Element();
    public Renrorio.Element eKey2 = new Renrorio.Element();
    public Renrorio.Element eKey3= new Renrorio.Element();
    public Renrorio.Element eKey4 = new Renrorio.Element();
    public Renrorio.Element eKey5= new Renrorio.Element();
    public Renrorio.Element eKey6 = new Renrorio.Element();

    /// <summary>
    /// Default band colour indices run from 5 down to 1 for the first five keys; iColor6 has no
    /// initializer and starts at 0.
    /// </summary>
    public int iColor1 = 5;
    public int iColor2 = 4;
    public int iColor3 = 3;
    public int iColor4 = 2;
    public int iColor5 = 1;

    /// <summary>
    /// Builds a new instance from input, which must be a DataBarGraph or the cast throws. Keys go
    /// through Element.transferDataOnly, while colours and the scale limits are copied as values.
    /// </summary>
    public static DataBarGraph transferDataOnly(object input) {
      return new DataBarGraph {
        eKey1 = Renrorio.Element.transferDataOnly(((DataBarGraph)input).eKey1),
        eKey2 = Renrorio.Element.transferDataOnly(((DataBarGraph)input).eKey2),
        eKey3 = Renrorio.Element.transferDataOnly(((DataBarGraph)input).eKey3),
        eKey4 = Renrorio.Element.transferDataOnly(((DataBarGraph)input).eKey4),
        eKey5 = Renrorio.Element.transferDataOnly(((DataBarGraph)input).eKey5),
        eKey6 = Renrorio.Element.transferDataOnly(((DataBarGraph)input).eKey6),

        iColor1 = ((DataBarGraph)input).iColor1,
        iColor2 = ((DataBarGraph)input).iColor2,
        iColor3 = ((DataBarGraph)input).iColor3,
        iColor4 = ((DataBarGraph)input).iColor4,
        iColor5 = ((DataBarGraph)input).iColor5,
        iColor6 = ((DataBarGraph)input).iColor6,

        fMin = ((DataBarGraph)input).fMin,
        fMax = ((DataBarGraph)input).fMax
      };
    }

    static public void addGraphics(Tool inputTool, Graphics inputGraphics, int xOffset, int yOffset, bool bGrayScale) {
      DataBarGraph myData = (DataBarGraph)inputTool.data;

      Color cTop = Color.FromArgb(0, 0, 0);
      Color cBottom = Color.FromArgb(160, 160, 160);

      // Only the two gradient brushes use this rectangle. iWidth comes from the tool's height and
      // iHeight from its width, and rSize takes iHeight across and iWidth down, so it still spans
      // the tool width horizontally.
      int iX = inputTool.x * Grid.iGridSpacing + 1;
      int iY = inputTool.y * Grid.iGridSpacing + 1;
      int iWidth = inputTool.height * Grid.iGridSpacing - 2;
      int iHeight = inputTool.width * Grid.iGridSpacing - 2;
      Rectangle rSize = new Rectangle(iX, iY, iHeight, iWidth);
      System.Drawing.Drawing2D.LinearGradientBrush lgb1 = new System.Drawing.Drawing2D.LinearGradientBrush(rSize, cBottom, cTop, -135.0f);
      System.Drawing.Drawing2D.LinearGradientBrush lgb2 = new System.Drawing.Drawing2D.LinearGradientBrush(rSize, cBottom, cTop, 45.0f);

      // Integer padding grows with tool width. With width 4 and a grid spacing of 20, iPadding is
      // 6 and iGraphWidth is 80 - 24 = 56, which is the side of the square plot area.
      int iPadding = 3 * inputTool.width / 2;
      int iGraphWidth = (inputTool.width * Grid.iGridSpacing) - (4 * iPadding);

      // The outer gradient panel is inset by half the tool width, then an inner panel at iPadding
      // uses the opposite gradient angle, giving a bevelled frame around the plot.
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

      getColorAL(myData, alElements, alColors, alHeight, iGraphWidth);

      // getColorAL keeps only the keys whose values convert, each with its colour and height.
      if (alElements.Count > 0 && alHeight.Count > 0) {
        // Splits the plot width into 3n+1 units for n bars: each bar is two units wide and every
        // gap, including both ends, is one. With iGraphWidth 56 and two bars, a unit is 8, bars
        // are 16 wide, and they start 8 and 32 pixels in.
        float fBarWidth = (float)iGraphWidth / ((float)3 * (float)alElements.Count + (float)1);
        float fSpace = (2 * (float)iGraphWidth / ((float)3 * (float)alElements.Count + (float)1));
        int iBarWidth = (int)fBarWidth;
        int iSpace = (int)fSpace;

        for (int i = 0; i < alElements.Count; i++) {
          SolidBrush sb = new SolidBrush(DrawingMain.getColor(Form1.getBandColor((int)alColors[i]), bGrayScale));
          // (tool width × spacing + iGraphWidth) / 2 equals 2×iPadding + iGraphWidth, the plot's
          // bottom edge, so each bar grows upward from there. This black rectangle becomes the
          // bar's outline.
          inputGraphics.FillRectangle(Brushes.Black, iXPosToDrawFrom + iBarWidth + (iSpace + iBarWidth) * i,
            yOffset + (inputTool.width * Grid.iGridSpacing + iGraphWidth) / 2 - (float)alHeight[i],
            iSpace, (float)alHeight[i]);
          // The coloured fill is inset by a tenth of the bar width on both sides and the top,
          // using integer division; a 16-pixel bar gets a 1-pixel inset and a 13-pixel fill.
          inputGraphics.FillRectangle(sb, iXPosToDrawFrom + iBarWidth + (iSpace + iBarWidth) * i + iSpace / 10,
            yOffset + (inputTool.width * Grid.iGridSpacing + iGraphWidth) / 2 - (float)alHeight[i] + iSpace / 10, iSpace - ((2 * iSpace) / 10), (float)alHeight[i] - ((iSpace) / 10));

          sb.Dispose();
        }
      } else {
        //draw a demo
        float fBarWidth = (float)iGraphWidth / (float)16;
        float fSpace = (2 * (float)iGraphWidth / (float)16);
        int iBarWidth = (int)fBarWidth;
        int iSpace = (int)fSpace;

        for (int i = 0; i < 5; i++) {
          DrawingMain.colors eColor = default(DrawingMain.colors);
          float fHeight = 0.3f*iHeight;
          switch (i) {
            case 0: eColor = DrawingMain.colors.blue; fHeight = 0.3f * iHeight; break;
            case 1: eColor = DrawingMain.colors.green; fHeight = 0.40f * iHeight; break;
            case 2: eColor = DrawingMain.colors.yellow; fHeight = 0.50f * iHeight; break;
            case 3: eColor = DrawingMain.colors.orange; fHeight = 0.60f * iHeight; break;
            case 4: eColor = DrawingMain.colors.red; fHeight = 0.45f * iHeight; break;
          }

          SolidBrush sb = new SolidBrush(DrawingMain.getColor(eColor, bGrayScale));
          inputGraphics.FillRectangle(Brushes.Black, iXPosToDrawFrom + iBarWidth + (iSpace + iBarWidth) * i,
            yOffset + (inputTool.width * Grid.iGridSpacing + iGraphWidth) / 2 - fHeight,
            iSpace, fHeight);
          inputGraphics.FillRectangle(sb, iXPosToDrawFrom + iBarWidth + (iSpace + iBarWidth) * i + iSpace / 10,
            yOffset + (inputTool.width * Grid.iGridSpacing + iGraphWidth) / 2 - fHeight + iSpace / 10, iSpace - ((2 * iSpace) / 10), fHeight - ((iSpace) / 10));
          sb.Dispose();
        }

      }

      lgb1.Dispose();
      lgb2.Dispose();
    }


    /// <summary>
    /// Collects configured keys in order from 1 to 6 with a clamped pixel height each. A key whose
    /// value does not convert is taken out again with its colour. Any exception stops filling,
    /// which can leave the lists partly built.
    /// </summary>
    static public void getColorAL(DataBarGraph inputDBG, ArrayList alElements, ArrayList alColors, ArrayList alHeight, int iWidth) {
      try {
        if (string.Compare(inputDBG.eKey1.sAddress, "") != 0) {
          alElements.Add(inputDBG.eKey1);
          alColors.Add(inputDBG.iColor1);
        }

        if (string.Compare(inputDBG.eKey2.sAddress, "") != 0) {
          alElements.Add(inputDBG.eKey2);
          alColors.Add(inputDBG.iColor2);
        }

        if (string.Compare(inputDBG.eKey3.sAddress, "") != 0) {
          alElements.Add(inputDBG.eKey3);
          alColors.Add(inputDBG.iColor3);
        }

        if (string.Compare(inputDBG.eKey4.sAddress, "") != 0) {
          alElements.Add(inputDBG.eKey4);
          alColors.Add(inputDBG.iColor4);
        }

        if (string.Compare(inputDBG.eKey5.sAddress, "") != 0) {
          alElements.Add(inputDBG.eKey5);
          alColors.Add(inputDBG.iColor5);
        }

        if (string.Compare(inputDBG.eKey6.sAddress, "") != 0) {
          alElements.Add(inputDBG.eKey6);
          alColors.Add(inputDBG.iColor6);
        }

        // Converts each collected key's value. A key that fails is removed from alElements and
        // alColors, and i steps back so the next key is not skipped, keeping all three lists
        // aligned index for index for the drawing loop.
        for (int i = 0; i < alElements.Count; i++) {
          float f = -1;
          if (Form1.objectToFloat(((Renrorio.Element)alElements[i]).dtAddress, ((Renrorio.Element)alElements[i]).val, out f)) {
            // Maps the value linearly from fMin..fMax onto 0..iWidth. With limits 0 and 100 and
            // iWidth 56, a value of 25 gives 14, and 150 gives 84, which is clamped to 56.
            float fHeight = (f - inputDBG.fMin) / (inputDBG.fMax - inputDBG.fMin) * (float)iWidth;
            // Equal limits divide by zero: a value at the limit gives NaN and is drawn empty.
            if (fHeight > iWidth) { fHeight = iWidth; }
            else if (fHeight < 0 || float.IsNaN(fHeight)) { fHeight = 0; }
            alHeight.Add(fHeight);
          } else {
            alElements.RemoveAt(i);
            alColors.RemoveAt(i);
            i--;
          }
        }
      } catch { }
    }
  }
}
