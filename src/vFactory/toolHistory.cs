/*
 * Entries are kept in alToolHistory, with iIndex marking the current one and -1 meaning none.
 */
using System.Collections;

namespace vFactory
{
    public class toolHistory
    {
        public ArrayList alToolHistory = new ArrayList();
        public int iIndex = -1;

        /// <summary>
        /// Seeds one empty entry and points iIndex at it.
        /// </summary>
        public static toolHistory startBlank()
        {
            toolHistory t = new toolHistory();
            t.alToolHistory.Add(new ArrayList());
            t.iIndex = 0;

            return t;
        }
    }
}
