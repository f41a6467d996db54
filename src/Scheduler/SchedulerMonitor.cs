/*
 * Receives the scheduler status JSON; the status text reads LastSuccess and the trigger counts and
 * percentages from it. The DateTime properties are non-nullable, so an absent LastSuccess becomes
 * DateTime.MinValue and the status check reports the scheduler as down.
 */
using System;

namespace FenreVex.Scheduler
{
    public class SchedulerMonitor
    {
        public string ConectionString { get; set; }
        public string Description { get; set; }

        public DateTime LastError { get; set; }
        public DateTime LastReportError { get; set; }
        public DateTime LastSuccess { get; set; }
        public int RunningTriggers { get; set; }
        public int PausedTriggers { get; set; }
        public int AllTriggers { get; set; }

        public double PausedTriggersPercent { get; set; }
        public double RunningTriggersPercent { get; set; }

        public long LastSuccesSec { get; set; }
        public MonitorResult Result { get; set; }

        public string ErrorMessage { get; set; } = "";
        public int SucessCount { get; set; }
        public bool isStarted { get; set; }



    }
}
