/*
 * xUnit tests that run the activity in-process and read its screen as text, or call the scheduler
 * and country controls, against FakeApi replies. Parallel runs are off because each FakeApi
 * rewrites the shared URL setting.
 */
using Android.App;
using Android.Widget;
using FenreVex;
using FenreVex.Country;
using FenreVex.Scheduler;
using Newtonsoft.Json;
using System;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Talmevo.Monitor.Tests
{
    public class JobsScreenTests
    {
        const string Header = "Job Name | Group | RefId | Status | Next Time | Prev Time";

        /// <summary>
        /// JSON list reply of count jobs, Job1 to Jobn, all WAITING with fixed fire times.
        /// </summary>
        static string Jobs(int count) => JsonConvert.SerializeObject(new SchedulerJobItemListViewModel
        {
            JobItems = Enumerable.Range(1, count).Select(i => new JobItem
            {
                JobName = "Job" + i, JobGroup = "Group", JobRefId = i, TriggerStatus = "WAITING",
                NextFireDateTime = new DateTime(2026, 12, 11, 9, 30, 0), PrevFireDateTime = new DateTime(2026, 12, 11, 8, 30, 0)
            }).ToList()
        });

        /// <summary>
        /// Runs the launcher as Android would: construct it, then call OnCreate, which adds the
        /// fragment at once.
        /// </summary>
        static MainActivity Start()
        {
            var activity = new MainActivity();
            new Instrumentation().CallActivityOnCreate(activity, null);
            return activity;
        }

        static string[] Screen(Activity activity) => activity.FindViewById(Android.Resource.Id.Content).ToString().Split('\n');

        [Fact]
        public void ListsJobsInPagesOfTwentyAndSearchListsThemAgain()
        {
            using var api = new FakeApi();
            api.Replies["/api/Scheduler/ListGetJobs"] = Jobs(25);
            var activity = Start();
            var screen = Screen(activity);
            // 25 jobs at 20 a page give (25 + 20 - 1) / 20 = 2 pages, and Search, pager, header
            // and 20 rows make 23 lines.
            Assert.Equal(new[] { "Search", "Page 1 of 2", Header, "Job1 | Group | 1 | WAITING | 11 Dec 2026 09:30 | 11 Dec 2026 08:30" }, screen.Take(4));
            Assert.Equal(23, screen.Length);

            api.Replies["/api/Scheduler/ListGetJobs"] = Jobs(3);
            activity.FindViewById<Button>(Resource.Id.btnSearch).PerformClick();
            screen = Screen(activity);
            // With 3 jobs the pager line is gone, so Search, header and 3 rows make 5 lines.
            Assert.Equal(new[] { "Search", Header }, screen.Take(2));
            Assert.Equal(5, screen.Length);
        }

        [Fact]
        public void ShowsAnEmptyGridWithoutTheApi()
        {
            // A disposed FakeApi leaves the URL on a closed port, so the request fails and only
            // the button and the header show.
            new FakeApi().Dispose();
            Assert.Equal(new[] { "Search", Header }, Screen(Start()));
        }
    }

    public class SchedulerControlTests
    {
        /// <summary>
        /// Status reply with 3 running (75%) and 1 paused (25%) triggers.
        /// </summary>
        static string Status(DateTime lastSuccess) => JsonConvert.SerializeObject(new SchedulerMonitor
        {
            LastSuccess = lastSuccess, RunningTriggers = 3, RunningTriggersPercent = 75, PausedTriggers = 1, PausedTriggersPercent = 25
        });

        [Fact]
        public void StatusIsUpWithinThreeMinutesAndDownAfter()
        {
            using var api = new FakeApi();
            // 30 seconds ago and 10 minutes ago fall on either side of the three-minute limit
            // named by the test.
            var up = DateTime.Now.AddSeconds(-30);
            var down = DateTime.Now.AddMinutes(-10);
            var counts = " with 3 running triggers(" + 75d.ToString("0.0") + "%) ,1 paused triggers(" + 25d.ToString("0.0") + "%).\r\n";

            api.Replies["/api/Scheduler/GetSchedulerStatus"] = Status(up);
            Assert.Equal("Scheduler Status:\r\n" + Security.NormeriaGlobals.strUrl + " - " + up.ToString("dd MMM yyyy HH:mm") + counts, new SchedulerControl().GetSchedulerStatus());

            api.Replies["/api/Scheduler/GetSchedulerStatus"] = Status(down);
            // A down status swaps " - " for " is DOWN , last run = " and keeps the same counts
            // text.
            Assert.Equal("Scheduler Status:\r\n" + Security.NormeriaGlobals.strUrl + " is DOWN , last run = " + down.ToString("dd MMM yyyy HH:mm") + counts, new SchedulerControl().GetSchedulerStatus());
        }

        [Fact]
        public void StatusIsEmptyWithoutTheApi()
        {
            new FakeApi().Dispose();
            Assert.Equal("", new SchedulerControl().GetSchedulerStatus());
        }

        [Fact]
        public void ListGetJobsSendsTheQueryAndReturnsTheJobs()
        {
            using var api = new FakeApi();
            api.Replies["/api/Scheduler/ListGetJobs"] = JsonConvert.SerializeObject(new SchedulerJobItemListViewModel
            {
                JobItems = { new JobItem { JobName = "Payouts", JobRefId = 7 } }
            });
            var control = new SchedulerControl();
            // Takes the Paused entry's value from the control, and the request shows that it is
            // PAUSED.
            var paused = control.GetTrigerStatelist().Single(state => state.Key == "Paused").Value;

            var jobs = control.ListGetJobs(-1, 15, paused, " Pay ");

            // The filter " Pay " is sent trimmed, and -1 goes through unchanged.
            Assert.Equal("/api/Scheduler/ListGetJobs?QuartzSchedulerJobsRefId=-1&CountryRefId=15&TrigerState=PAUSED&Filter=Pay", api.Requests.Single());
            Assert.Equal(7, jobs.Single().JobRefId);
        }
    }

    public class CountryContolTests
    {
        [Fact]
        public void ADomainListsAllThenItsCountries()
        {
            var control = new CountryContol();
            // WE gives a blank first entry and then six countries, while an unknown domain gives
            // one entry whose Domain is All.
            Assert.Equal(new[] { "", "Spain", "Poland", "Uganda Haraka", "Zimbabwe Haraka", "Swaziland Haraka", "Tanzania Haraka" },
                control.GetCountylist("WE").Select(country => country.Name));
            Assert.Equal("All", control.GetCountylist("XX").Single().Domain);
        }
    }

    public class UserViewModelTests
    {
        /// <summary>
        /// Both names give "Ann Lee", a first name alone gives "Ann  (alee)" with two spaces, and
        /// no names give the user name.
        /// </summary>
        [Theory]
        [InlineData("{'FirstName':'Ann','Surname':'Lee','UserName':'alee'}", "Ann Lee")]
        [InlineData("{'FirstName':'Ann','UserName':'alee'}", "Ann  (alee)")]
        [InlineData("{'UserName':'alee'}", "alee")]
        public void FullNameUsesTheNamesAndFallsBackToUserName(string json, string fullName)
        {
            Assert.Equal(fullName, JsonConvert.DeserializeObject<UserViewModel>(json).FullName);
        }
    }
}
