/*
 * Holds the per-category message lists, together with the current message type, a retry counter
 * and a timestamp. The lists ending in Rec are kept separate from the matching lists without that
 * suffix.
 */
using System;
using System.Collections;

namespace vFactory
{
    /// <summary>
    /// The values are numbered explicitly from 0, so a new Messages starts with myCurrentType set
    /// to none.
    /// </summary>
    public enum MessageCurrentType {
		none = 0,
		program = 1,
		breakpoint = 2,
		run_debug = 3,
		start_stop_reset = 4,
		status = 5,
        readTagnames = 6

	}

    public class Messages
    {
        
        public ArrayList alProgram = new ArrayList();
        public ArrayList alStatus = new ArrayList();
        public ArrayList alBreakpont = new ArrayList();
        public ArrayList alStartStopReset = new ArrayList();
        public ArrayList alRunDebug = new ArrayList();

        public ArrayList alProgramRec = new ArrayList();
        public ArrayList alStatusRec = new ArrayList();
        public ArrayList alBreakpontRec = new ArrayList();
        public ArrayList alStartStopResetRec = new ArrayList();
        public ArrayList alRunDebugRec = new ArrayList();

        public MessageCurrentType myCurrentType;
        public int iRetryAttempt;
        /// <summary>
        /// new DateTime() is DateTime.MinValue until a time is assigned.
        /// </summary>
        public DateTime TimeSinceFrameSent = new DateTime();

    }
}
