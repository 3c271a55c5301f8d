using Renrorio;
using System.Drawing.Drawing2D;


//class for an analog meter graphical element.  
//this file contains all code related to the analog meter that is not graphics specific
namespace vFactory
{
    public partial class DataMeter
    {
        /// <summary>
        /// The key element supplies the live reading that positions the pointer; eMin is the gauge
        /// minimum and e1 to e6 are the upper limits of the six bands in order.
        /// </summary>
        public Element eKeyMeter = new Element();
        public Element eMin = new Element();
        public Element e1 = new Element();
        public Element e2 = new Element();
        public Element e3 = new Element();
        public Element e4 = new Element();
        public Element e5 = new Element();
        public Element e6 = new Element();
        /// <summary>
        /// Band colour indexes passed to Form1.getBandColor; iColor1 colours the band from eMin up
        /// to e1, iColor6 the band ending at e6.
        /// </summary>
        public int iColor1 = 5;
        public int iColor2 = 4;
        public int iColor3 = 3;
        public int iColor4 = 2;
        public int iColor5 = 1;
        public int iColor6 = 0;
       
        //only need the element transfers here because the Band Colors are ints, which copy properly
        public static DataMeter transferDataOnly(object input)
        {
            // Each element gets its own copy through Element.transferDataOnly so the new meter
            // shares no element objects with the source.
            DataMeter dmOut = new DataMeter();
            dmOut.eKeyMeter = Element.transferDataOnly(((DataMeter)input).eKeyMeter);
            dmOut.eMin = Element.transferDataOnly(((DataMeter)input).eMin);
            dmOut.e1 = Element.transferDataOnly(((DataMeter)input).e1);
            dmOut.e2 = Element.transferDataOnly(((DataMeter)input).e2);
            dmOut.e3 = Element.transferDataOnly(((DataMeter)input).e3);
            dmOut.e4 = Element.transferDataOnly(((DataMeter)input).e4);
            dmOut.e5 = Element.transferDataOnly(((DataMeter)input).e5);
            dmOut.e6 = Element.transferDataOnly(((DataMeter)input).e6);
            // The colour indexes are value types, so plain assignment already gives an independent
            // copy.
            dmOut.iColor1 = ((DataMeter)input).iColor1;
            dmOut.iColor2 = ((DataMeter)input).iColor2;
            dmOut.iColor3 = ((DataMeter)input).iColor3;
            dmOut.iColor4 = ((DataMeter)input).iColor4;
            dmOut.iColor5 = ((DataMeter)input).iColor5;
            dmOut.iColor6 = ((DataMeter)input).iColor6;
            return dmOut;
        }
    }
}
