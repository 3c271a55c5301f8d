using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using Renrorio;


//Class for the analog meter graphical element.  Contains all code that is specific to graphics operation.  
//Having these operations in their own file makes it easier
namespace vFactory
{
    partial class DataMeter
    {
        //max degrees of span for the meter
        private static float fSpanTotal = 260;

        //draws a single colored section of the meter
        public static void drawColordArc(Tool inputTool, Graphics inputGraphics, int xOffset, int yOffset, DrawingMain.colors inputColor, float min, float max, float start, float end, bool bGrayScale)
        {
            // Angle of the zero point in GDI+ degrees, measured clockwise from the positive x
            // axis: 140 plus the 260 degree span ends at 400, i.e. 40, leaving a 100 degree gap at
            // the bottom.
            float fOffset = 0 + 40 + 100;

            //scale the start and end values by the min and max
            float fRelativeSpan = max - min;
            float fStart = start - min;
            // Example with min 0, max 100: a band from 60 to 85 starts at 140 + 0.6*260 = 296
            // degrees and sweeps 0.25*260 = 65 degrees.
            float fActualStart = fOffset + fStart / fRelativeSpan*fSpanTotal;
            float fActualSpan = (end - start)/fRelativeSpan*fSpanTotal;

            
            GraphicsPath gpBand = new GraphicsPath();
            gpBand.StartFigure();
            // The outer edge runs forward along the large arc; the inner arc below is added
            // backwards (negative sweep) so the two arcs join end to end into one closed ring
            // segment.
            gpBand.AddArc(xOffset + inputTool.width / 2 + (inputTool.width * 3), yOffset + inputTool.width / 2 + (inputTool.width * 3), (inputTool.width) * Grid.iGridSpacing - (inputTool.width * 7), (inputTool.width) * Grid.iGridSpacing - (inputTool.width * 7), fActualStart, fActualSpan);
            gpBand.AddArc(xOffset+ inputTool.width*Grid.iGridSpacing/3, yOffset+ inputTool.width*Grid.iGridSpacing/3, inputTool.width*Grid.iGridSpacing/3, inputTool.width*Grid.iGridSpacing/3, fActualStart + fActualSpan, -fActualSpan);
            gpBand.CloseFigure();
            SolidBrush sbBand = new SolidBrush(DrawingMain.getColor(inputColor, bGrayScale));
            inputGraphics.FillPath(sbBand, gpBand);
            sbBand.Dispose();
            gpBand.Dispose();
        }

        //draws the pointer onto the meter at the value specified 
        public static void drawPointer(Tool inputTool, Graphics inputGraphics, int xOffset, int yOffset, float min, float max, float value)
        {
            Color cMain = Color.FromArgb(160,160,160);
            Color cFinger = Color.White;
            SolidBrush sbMain = new SolidBrush(cMain);
            SolidBrush sbFinger = new SolidBrush(cFinger);
            float fX = (float)inputTool.width * (float)Grid.iGridSpacing / 2 + (float)inputTool.x * (float)Grid.iGridSpacing;
            float fY = (float)inputTool.height * (float)Grid.iGridSpacing / 2 + (float)inputTool.y * (float)Grid.iGridSpacing;

            // Maps the reading onto -130..+130 degrees, with 0 pointing straight up because the
            // needle is drawn pointing up before rotation. Example: min 0, max 100, value 75 gives
            // 75*2.6 - 130 = 65 degrees.
            float fRotation = (value - min) * fSpanTotal/(max-min) - (fSpanTotal/2);
            
            // Readings outside min..max, including the -1 error value, pin the needle at the
            // nearest end stop instead of wrapping round the gauge. A reading equal to both limits
            // gives NaN and rests at the start.
            if (fRotation < -fSpanTotal/2 || float.IsNaN(fRotation))
            {
                   fRotation = -fSpanTotal/2;
            }
            
            else
            if (fRotation > fSpanTotal/2)
            {
                fRotation = fSpanTotal/2;
            }

            // The needle is drawn around the origin, so the origin is moved to the gauge centre
            // first and rotated there.
            inputGraphics.TranslateTransform(fX, fY);
            inputGraphics.RotateTransform(fRotation);

            //outer knob
            inputGraphics.FillEllipse(sbMain,
                -(float)inputTool.width * 4 / 2,
                -(float)inputTool.width * 4 / 2,
                inputTool.width * 4f,
                inputTool.width * 4f);

            //top middle indicator
            GraphicsPath gpOutline = new GraphicsPath();
            gpOutline.StartFigure();
            gpOutline.AddLine(-inputTool.width / 4, -(float)inputTool.height * Grid.iGridSpacing / 2 + inputTool.width * 3f, inputTool.width / 4f, -(float)inputTool.height * Grid.iGridSpacing / 2 + inputTool.width * 3f);
            gpOutline.AddLine(inputTool.width * 5f / 4, (float)inputTool.height * Grid.iGridSpacing * 2 / 10, -inputTool.width * 5f / 4, (float)inputTool.height * Grid.iGridSpacing * 2 / 10);
            gpOutline.CloseFigure();
            inputGraphics.FillPath(sbMain, gpOutline);

            //middle indicator
            GraphicsPath gpFinger = new GraphicsPath();
            int iFingerOffset = inputTool.width / 4;
            gpFinger.AddLine(0f, -(float)inputTool.width * Grid.iGridSpacing / 2 + inputTool.width * 3f + iFingerOffset, inputTool.width * 5f / 4 - iFingerOffset, (float)inputTool.height * Grid.iGridSpacing * 2 / 10 - iFingerOffset);
            gpFinger.AddLine(inputTool.width * 5f / 4 - iFingerOffset, (float)inputTool.height * Grid.iGridSpacing * 2 / 10 - iFingerOffset, -inputTool.width * 5f / 4 + iFingerOffset, (float)inputTool.height * Grid.iGridSpacing * 2 / 10 - iFingerOffset);
            gpFinger.CloseFigure();
            
            inputGraphics.FillPath(Brushes.Black, gpFinger);

            //middle outline circle
            inputGraphics.FillEllipse(Brushes.Black,
                -(float)inputTool.width * 4 / 2 + inputTool.width / 4f,
                -(float)inputTool.width * 4 / 2 + inputTool.width / 4f,
                inputTool.width * 4f - inputTool.width / 2f, inputTool.width * 4f - inputTool.width / 2f);

            //middle knob 
            inputGraphics.FillEllipse(sbMain,
                -(float)inputTool.width * 4 / 4,
                -(float)inputTool.width * 4 / 4,
                inputTool.width * 4f / 2,
                inputTool.width * 4f / 2);

            //middle inside circle
            inputGraphics.FillEllipse(sbFinger,
                -(float)inputTool.width * 4 / 4 + inputTool.width / 4f,
                -(float)inputTool.width * 4 / 4 + inputTool.width / 4f,
                inputTool.width * 4f / 2 - inputTool.width / 2f,
                inputTool.width * 4f / 2 - inputTool.width / 2f);

            // Undoes the rotation and translation in reverse order so that later drawing on the
            // same Graphics is not affected.
            inputGraphics.RotateTransform(-fRotation);
            inputGraphics.TranslateTransform(-fX, -fY);

            sbMain.Dispose();
            sbFinger.Dispose();
            gpOutline.Dispose();
            gpFinger.Dispose();
        }

        //main add graphics function that draws a meter into the right spot on the panel
        public static void addGraphics(Tool inputTool, System.Drawing.Graphics inputGraphics,
            int xOffset, int yOffset, bool bGrayScale)
        {
            //graphics objects to be created for the specific meter.  
            float min = 0;
            // Defaults for the pointer range; in the dynamic-band branch they are replaced by eMin
            // and the last active limit.
            float max = 100;
            //value needs to range between 0 and 100, the DataMeter.drawPointer function will take the correct range and 
            //matche it to max and min
            float value = 100;
            Color cMain = Color.FromArgb(160,160,160);
            Color cFrame = Color.Black;
            
            int x = inputTool.x * Grid.iGridSpacing + 1;
            int y = inputTool.y * Grid.iGridSpacing + 1;
            int height = inputTool.height * Grid.iGridSpacing - 2;
            int width = inputTool.width * Grid.iGridSpacing - 2;
            Rectangle meterRectangle = new Rectangle(x, y, width, height);
            const float LeftTopUp    = -135;
            const float LeftBottomUp = 45;
            LinearGradientBrush lgbOuterBorder = new LinearGradientBrush(meterRectangle, cMain, cFrame, LeftTopUp);
            LinearGradientBrush lgbInnerBorder = new LinearGradientBrush(meterRectangle, cMain, cFrame, LeftBottomUp);


            //draw the border around the whole graphic
            inputGraphics.FillEllipse(lgbOuterBorder, xOffset + inputTool.width / 2, yOffset + inputTool.width / 2, (inputTool.width) * Grid.iGridSpacing - inputTool.width, (inputTool.width) * Grid.iGridSpacing - inputTool.width);
            // The three circles are nested in the order outer gradient, inner gradient, white
            // face, each one width unit further in, so each one covers the middle of the one
            // before.
            inputGraphics.FillEllipse(lgbInnerBorder, xOffset + inputTool.width / 2 + inputTool.width, yOffset + inputTool.width / 2 + inputTool.width, (inputTool.width) * Grid.iGridSpacing - inputTool.width * 3, (inputTool.width) * Grid.iGridSpacing - inputTool.width * 3);
            inputGraphics.FillEllipse(Brushes.White, xOffset + inputTool.width / 2 + inputTool.width * 2, yOffset + inputTool.width / 2 + inputTool.width * 2, (inputTool.width) * Grid.iGridSpacing - inputTool.width * 5, (inputTool.width) * Grid.iGridSpacing - inputTool.width * 5);

            // A tool without data gets a default meter so the casts below do not fail.
            if (inputTool.data == null)
            {
                inputTool.data = new DataMeter();
            }

            //draw the colored meter band the old way "Red,Yellow,Green
            if (string.Compare(((DataMeter)inputTool.data).eMin.sAddress, "") == 0)
            {
                // With no eMin address the meter shows a fixed 0-60, 60-85, 85-100 preview using
                // colours 3, 4 and 6, with the needle at mid scale.
                drawColordArc(inputTool, inputGraphics, xOffset, yOffset, Form1.getBandColor(((DataMeter)inputTool.data).iColor3), 0, 100, 0, 60, bGrayScale);
                drawColordArc(inputTool, inputGraphics, xOffset, yOffset, Form1.getBandColor(((DataMeter)inputTool.data).iColor4), 0, 100, 60, 85, bGrayScale);
                drawColordArc(inputTool, inputGraphics, xOffset, yOffset, Form1.getBandColor(((DataMeter)inputTool.data).iColor6), 0, 100, 85, 100, bGrayScale);
                value = 50;
            }

            //draw the colored bands according to the dynamic values
            else
            {
                //stores the largest value, the bands are ALWAYS drawn from 0-100, so the last value needs to be adjusted
                float fLargest;

                //local temp variables
                float fMin = -1;
                float f1 = -1;
                float f2 = -1;
                float f3 = -1;
                float f4 = -1;
                float f5 = -1;
                float f6 = -1;

                //stores which of the colors are active
                int iBands = 1;

                fMin = Form1.immediateToFloat(((DataMeter)inputTool.data).eMin);
                f1 = Form1.immediateToFloat(((DataMeter)inputTool.data).e1);
                // Each non-empty limit element after e1 overrides this value, so fLargest ends up
                // as the last configured limit, not the numerically largest one.
                fLargest = f1;

                //e2 should never be empty, so we can safely assume that band 2 is active if it is not empty
                f2 = f1;
                if (string.Compare(((DataMeter)inputTool.data).e2.sAddress, "") != 0)
                {
                    // iBands records the highest non-empty slot; a gap such as an empty e3 with e4
                    // set still counts as 4 bands, and the unread f3 takes f2, so band 3 is empty.
                    iBands = 2;
                    f2 = Form1.immediateToFloat(((DataMeter)inputTool.data).e2);
                    fLargest = f2;
                }
                f3 = f2;
                if (string.Compare(((DataMeter)inputTool.data).e3.sAddress, "") != 0)
                {
                    iBands = 3;
                    f3 = Form1.immediateToFloat(((DataMeter)inputTool.data).e3);
                    fLargest= f3;
                }
                f4 = f3;
                if (string.Compare(((DataMeter)inputTool.data).e4.sAddress, "") != 0)
                {
                    iBands = 4;
                    f4 = Form1.immediateToFloat(((DataMeter)inputTool.data).e4);
                    fLargest = f4;
                }
                f5 = f4;
                if (string.Compare(((DataMeter)inputTool.data).e5.sAddress, "") != 0)
                {
                    iBands = 5;
                    f5 = Form1.immediateToFloat(((DataMeter)inputTool.data).e5);
                    fLargest = f5;
                }
                f6 = f5;
                if (string.Compare(((DataMeter)inputTool.data).e6.sAddress, "") != 0)
                {
                    iBands = 6;
                    f6 = Form1.immediateToFloat(((DataMeter)inputTool.data).e6);
                    fLargest = f6;
                }

                //the pointer uses the same range as the bands
                min = fMin;
                max = fLargest;

                //get the multiplier that will change the values so that they match a range of [0-100]
                float fMult = 100 / (fLargest - fMin);
                // A last limit equal to the minimum leaves no span to draw bands in.
                if (fLargest == fMin)
                {
                    fMult = 0;
                }

                //draw the first colored band
                drawColordArc(inputTool, inputGraphics, xOffset, yOffset, Form1.getBandColor(((DataMeter)inputTool.data).iColor1), 0, 100, 0, (f1 - fMin) * fMult, bGrayScale);

                //start drawinng bands with hit mark
                if (iBands > 1)
                {
                    // Each band starts where the one before ends, so the limits have to rise in
                    // order for the bands to join without overlap.
                    drawColordArc(inputTool, inputGraphics, xOffset, yOffset, Form1.getBandColor(((DataMeter)inputTool.data).iColor2), 0, 100, (f1 - fMin) * fMult, (f2 - fMin) * fMult, bGrayScale);
                }
                if (iBands > 2)
                {
                    drawColordArc(inputTool, inputGraphics, xOffset, yOffset, Form1.getBandColor(((DataMeter)inputTool.data).iColor3), 0, 100, (f2 - fMin) * fMult, (f3 - fMin) * fMult, bGrayScale);
                }
                if (iBands > 3)
                {
                    drawColordArc(inputTool, inputGraphics, xOffset, yOffset, Form1.getBandColor(((DataMeter)inputTool.data).iColor4), 0, 100, (f3 - fMin) * fMult, (f4 - fMin) * fMult, bGrayScale);
                }
                if(iBands > 4)
                {
                    drawColordArc(inputTool, inputGraphics, xOffset, yOffset, Form1.getBandColor(((DataMeter)inputTool.data).iColor5), 0, 100, (f4 - fMin) * fMult, (f5 - fMin) * fMult, bGrayScale);
                }
                if (iBands > 5)
                {
                    drawColordArc(inputTool, inputGraphics, xOffset, yOffset, Form1.getBandColor(((DataMeter)inputTool.data).iColor6), 0, 100, (f5 - fMin) * fMult, (f6 - fMin) * fMult, bGrayScale);
                }

                

                //-1 is a default "bad read" value that will get translated into a red error indicator
                value = -1;
                //get the value that will end up referencing the meter pointer
                Form1.objectToFloat(((DataMeter)inputTool.data).eKeyMeter.dtAddress, ((DataMeter)inputTool.data).eKeyMeter.val, out value);
            }

            // The pointer is drawn last so that it sits on top of the bands and the face.
            drawPointer(inputTool, inputGraphics, xOffset, yOffset, min, max, value);

            lgbOuterBorder.Dispose();
            lgbInnerBorder.Dispose();
        }
    }
}
