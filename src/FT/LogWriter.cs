using System;
using System.IO;
using System.Web;

namespace FT
{
    public class LogWriter
    {
        /// <summary>
        /// Method to append a line to the module's log file in App_Data.
        /// </summary>
        public static void WriteLog(String strClass, String strMethod, String strMessage, String strModule)
        {
            File.AppendAllText(Path.Combine(HttpRuntime.AppDomainAppPath, "App_Data", strModule + ".log"),
                DateTime.Now + " " + strClass + " " + strMethod + " " + strMessage + Environment.NewLine);
        }
    }
}
