/*
 * Shapes the JSON reply of the job-list call: a reply object carrying a list of jobs, each with
 * its triggers. The constructor creates the list, so a new instance, or a reply whose JSON omits
 * JobItems, starts with an empty list rather than null.
 */
using FenreVex.Scheduler;

using System;
using System.Collections.Generic;

namespace FenreVex.Scheduler
{
    public class SchedulerJobItemListViewModel : ReplyBaseObject
    {
        public List<JobItem> JobItems { get; set; }

        public SchedulerJobItemListViewModel()
        {
            JobItems = new List<JobItem>();
        }
    }

    public class JobItem
    {     
        public string JobKey { get; set; }     
        public string SchedulerName { get; set; }
        public string JobName { get; set; }
        public string JobGroup { get; set; }
        public string JobDescription { get; set; }        
        public string Command { get; set; }
        public string Status { get; set; }
        public string TriggerStatus { get; set; }
        /// <summary>
        /// Fire times appear twice, as strings here and as nullable DateTime values below. The grid
        /// screen binds the DateTime pair.
        /// </summary>
        public string NextFireTime { get; set; }
        public string PrevFireTime { get; set; }
        public long JobRefId { get; set; }
        public string LastMessage { get; set; }
        public List<TriggerItem> Triggers { get; set; }
        public string StackTrace { get; set; }
        public long CountryRefId { get; set; }
        public DateTime? NextFireDateTime { get; set; }
        public DateTime? PrevFireDateTime { get; set; }
          public int JobType { get; set; }
      
    }

    public class TriggerItem
    {
        public string CronExpression { get; set; }
        public string NextFireTime { get; set; }
        public string PreviousFireTime { get; set; }
    }


}
