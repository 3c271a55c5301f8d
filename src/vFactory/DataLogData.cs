/*
 * A record of settings and running state for one data log: its name and file, whether and how
 * often to start new files, the sampling rate, and whether column names and time are written.
 */
using System.Collections;
using System.IO;
using static Renrorio.Units;

namespace vFactory
{
    public class DataLogData
    {
        public string sName = "";
        public FileInfo filePath;
        public string sFilePathWithDateInfo = "";
        public bool bUseMultipleFiles = false;
        public TimeUnits fileFrequencyType;
        /// <summary>
        /// Counted in fileFrequencyType units, so the default 1 means one unit.
        /// </summary>
        public int iNewFileFrequency = 1;
        public TimeUnits sampleFrequencyType;
        public int iSampleFrequency = 1;
        public bool bIncludeColumnNames = false;
        public bool bLogTime = false;
        public bool bFormOK = false;
        public bool bElementsAdded = false;
        public bool bMessageForPLCQued = false;

        public int iTimeIncSinceRun = 0;

        /// <summary>
        /// Untyped list, so callers must cast each element.
        /// </summary>
        public ArrayList alElements = new ArrayList();
    }
}
