/*
 * Keeps an in-memory client log with the newest entry first at index 0. It is capped at 2000 lines
 * by dropping the oldest after each insert.
 */
using System.Collections.Generic;
namespace Prime
{
    public class GlobalsBase
    {
        private static List<string> clientLog;
        /// <summary>
        /// Created on first read, so assigning null makes the next read start a fresh empty list.
        /// </summary>
        public static List<string> ClientLog { get { if (clientLog == null) clientLog = new List<string>(); return clientLog; } set { clientLog = value; } }
        public static void Debug(string msg, string desc)
        {
            ClientLog.Insert(0, desc + ": " + msg + "\n");
            if (ClientLog.Count > 2000)
                ClientLog.RemoveAt(ClientLog.Count - 1);
        }
        public static void Debug(string msg, int prio = 0)
        {
            ClientLog.Insert(0, msg + "\n");
            if (ClientLog.Count > 2000)
                ClientLog.RemoveAt(ClientLog.Count - 1);
        }
    }
}
