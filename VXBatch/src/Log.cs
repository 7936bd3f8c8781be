/*
 * Gives one NLog logger, built once on first use, for all of the program's log calls.
 */
using NLog;

namespace VXBatch
{
    static class Log
    {
        public static Logger log { get; private set; }
        static Log()
        {
            LogManager.ReconfigExistingLoggers();
            Log.log = LogManager.GetCurrentClassLogger();
        }
    }
}
