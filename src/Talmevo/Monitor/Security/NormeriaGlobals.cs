/*
 * Shared mutable static settings; strUrl comes from the TALMEVO_URL environment variable, or is
 * empty when it is unset.
 */
using System;

namespace Talmevo.Monitor.Security
{
    public static class NormeriaGlobals
    {
        public static string strUrl = Environment.GetEnvironmentVariable("TALMEVO_URL") ?? "";
        public static string strdata = "";
        public static string SyncfusionRegister = "";
    }
}
