// Small working replacement for the Talmevo scheduler web API that SchedulerControl calls.
// Its first argument names the JSON data file, read on each request: { "LastSuccess": "...", "JobItems": [ JobItem, ... ] }.
using FenreVex.Scheduler;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;

var file = args[0];
var app = WebApplication.Create(args[1..]);

app.MapPost("/api/Scheduler/GetSchedulerStatus", () =>
{
    var data = File.ReadAllText(file);
    var jobs = JsonConvert.DeserializeObject<SchedulerJobItemListViewModel>(data).JobItems;
    var status = JsonConvert.DeserializeObject<SchedulerMonitor>(data);
    status.AllTriggers = jobs.Count;
    status.RunningTriggers = jobs.Count(job => job.TriggerStatus == "BLOCKED");
    status.PausedTriggers = jobs.Count(job => job.TriggerStatus == "PAUSED");
    status.RunningTriggersPercent = 100.0 * status.RunningTriggers / Math.Max(jobs.Count, 1);
    status.PausedTriggersPercent = 100.0 * status.PausedTriggers / Math.Max(jobs.Count, 1);
    return Results.Content(JsonConvert.SerializeObject(status), "application/json");
});

app.MapPost("/api/Scheduler/ListGetJobs", (long QuartzSchedulerJobsRefId, long CountryRefId, string TrigerState, string Filter) =>
{
    var reply = JsonConvert.DeserializeObject<SchedulerJobItemListViewModel>(File.ReadAllText(file));
    reply.JobItems = reply.JobItems.Where(job => (QuartzSchedulerJobsRefId == -1 || job.JobRefId == QuartzSchedulerJobsRefId)
        && (CountryRefId == -1 || job.CountryRefId == CountryRefId)
        && (string.IsNullOrEmpty(TrigerState) || job.TriggerStatus == TrigerState)
        && (string.IsNullOrEmpty(Filter) || (job.JobName ?? "").Contains(Filter, StringComparison.OrdinalIgnoreCase))).ToList();
    return Results.Content(JsonConvert.SerializeObject(reply), "application/json");
});

app.Run();
