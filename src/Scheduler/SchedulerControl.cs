/*
 * Calls a remote scheduler web API through Webapi.PostWebReponse at the base URL in
 * NormeriaGlobals.strUrl. It turns the JSON replies into a status text or a list of job items.
 * Each call builds its own Webapi object and shares no other state. An empty response yields an
 * empty string or an empty list. The trigger-state list is fixed display data for filters.
 */
using FenreVex;
using Talmevo.Monitor;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace FenreVex.Scheduler
{
    public class SchedulerControl
    {
        /// <summary>
        /// Reports the scheduler as up when its last success is under 180 seconds old and as down
        /// otherwise. The two checks are complementary, so exactly one line is written. For
        /// example, a success 200 seconds ago fails the first check and writes the down line.
        /// </summary>
        public string GetSchedulerStatus()
        {
            string strData = "";
            Talmevo.Monitor.Web.Webapi objUrl = new Talmevo.Monitor.Web.Webapi();
            strData = objUrl.PostWebReponse(Talmevo.Monitor.Security.NormeriaGlobals.strUrl, "api/Scheduler/GetSchedulerStatus", null);          
            if (strData != "")
            {
                var reply= JsonConvert.DeserializeObject<SchedulerMonitor>(strData);
                string strResult = "Scheduler Status:\r\n"; 
                //Success Scheduler
                if ((DateTime.Now-reply.LastSuccess).TotalSeconds < 180)
                {
                    strResult += (Talmevo.Monitor.Security.NormeriaGlobals.strUrl.Replace(".talmevo.com/", "").Replace("https://","") + " - " + reply.LastSuccess.ToString("dd MMM yyyy HH:mm")
                                  + " with " + reply.RunningTriggers.ToString() + " running triggers");
                    strResult += ("("+reply.RunningTriggersPercent.ToString("0.0")+ "%) ,"
                            + reply.PausedTriggers.ToString() + " paused triggers("
                            + reply.PausedTriggersPercent.ToString("0.0") + "%).\r\n");
                }
                if ((DateTime.Now - reply.LastSuccess).TotalSeconds >= 180)
                {
                    strResult +=  (Talmevo.Monitor.Security.NormeriaGlobals.strUrl.Replace(".talmevo.com/", "").Replace("https://", "") + " is DOWN , last run = " + reply.LastSuccess.ToString("dd MMM yyyy HH:mm")
                                                  + " with " + reply.RunningTriggers.ToString() + " running triggers");
                    strResult += ("(" + reply.RunningTriggersPercent.ToString("0.0") + "%) ,"
                            + reply.PausedTriggers.ToString() + " paused triggers("
                            + reply.PausedTriggersPercent.ToString("0.0") + "%).\r\n");
                }
                return strResult;
            }
            return "";
        }
        /// <summary>
        /// Only CountryRefId, TrigerState and Filter reach the query string;
        /// QuartzSchedulerJobsRefId is always sent as -1. Filter is trimmed, with null treated as
        /// empty, while TrigerState is appended as given.
        /// </summary>
        public List<JobItem> ListGetJobs(long QuartzSchedulerJobsRefId,long CountryRefId,string TrigerState,string Filter)
        {


            SchedulerJobItemListViewModel dataResult = new SchedulerJobItemListViewModel();
            dataResult.ReplyStatus = AtlasReplyStatus.Pending;

            string strData = "";
            Talmevo.Monitor.Web.Webapi objUrl = new Talmevo.Monitor.Web.Webapi();
            strData = objUrl.PostWebReponse(Talmevo.Monitor.Security.NormeriaGlobals.strUrl, "api/Scheduler/ListGetJobs?QuartzSchedulerJobsRefId=-1&CountryRefId="+ CountryRefId.ToString() + "&TrigerState=" + TrigerState + "&Filter=" + (Filter ?? "").Trim(), null);
            if (strData != "")
            {
                dataResult = JsonConvert.DeserializeObject<SchedulerJobItemListViewModel>(strData);
                return dataResult.JobItems;
            }
            else
                return new List<JobItem>();
        }

        /// <summary>
        /// Each pair is a display label and the value sent as TrigerState. The first pair maps to
        /// an empty state, and "Running" maps to "BLOCKED".
        /// </summary>
        public List<KeyValuePair<string, string>> GetTrigerStatelist()
        {
            var listTypes = new List<KeyValuePair<string, string>>();
            listTypes.Add(new KeyValuePair<string, string>("  ", ""));
            listTypes.Add(new KeyValuePair<string, string>("Waiting", "WAITING"));
            listTypes.Add(new KeyValuePair<string, string>("Running", "BLOCKED"));
            listTypes.Add(new KeyValuePair<string, string>("Paused", "PAUSED"));
            return listTypes;

         
        }
    }
}
