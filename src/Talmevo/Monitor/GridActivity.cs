/*
 * Shows scheduler jobs in a Syncfusion data grid inside an Android fragment. OnCreate registers
 * the Syncfusion license before the base call. OnCreateView inflates the layout, keeps the root
 * view in fview, and loads the jobs at once when the global strdata is "jobs". The search button
 * reloads them through the same ListJobs method, which clears the scroll container and rebuilds
 * the grid, its columns and an optional pager from a fresh API call each time.
 */
using Android.App;
using Android.Graphics;
using Android.OS;

using Android.Widget;
using Talmevo.Monitor.Security;
using Newtonsoft.Json;
using Syncfusion.SfDataGrid;
using Syncfusion.SfDataGrid.DataPager;

using Syncfusion.Licensing;
using System;
using System.Security.Cryptography.X509Certificates;
using Android.Views;
using FenreVex;
using FenreVex.Country;

using FenreVex.Scheduler;

namespace Talmevo.Monitor
{
    [Activity(Theme = "@style/LandetorTheme",Label = "Data", MainLauncher = false)]
    public class GridActivity : global::Android.App.Fragment
    {
        /// <summary>
        /// Root view kept from OnCreateView. ListJobs finds the scroll container through it, so
        /// ListJobs can only run after the view is inflated.
        /// </summary>
        View fview;
        public override void OnCreate(Bundle savedInstanceState)
        {
            SyncfusionLicenseProvider.RegisterLicense(Talmevo.Monitor.Security.NormeriaGlobals.SyncfusionRegister);
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            fview = inflater.Inflate(Resource.Layout.GridListData, container, false);
            Button btnSearch = fview.FindViewById<Button>(Resource.Id.btnSearch);
            LinearLayout linIssueBack = fview.FindViewById<LinearLayout>(Resource.Id.linIssueSetting);
            if(NormeriaGlobals.strdata == "jobs")
            {
                ListJobs();
            }

            linIssueBack.RefreshDrawableState();
            // The handler is attached once per view creation, and each click reruns the full fetch
            // and rebuild.
            btnSearch.Click += ((s, arg) => {
                ListJobs();
            });

            return fview;

        }

        private void ListJobs()
        {
            var llinScroll = (LinearLayout)fview.FindViewById(Resource.Id.linScroll);
            llinScroll?.RemoveAllViews();
            SfDataGrid dataGrid = new SfDataGrid(fview.Context);
            SfDataPager dataPager = new SfDataPager(fview.Context);
            try
            { 
            SchedulerControl con = new SchedulerControl();
            // This sends CountryRefId -1, an empty trigger state and an empty filter; the first
            // argument is ignored by the call.
            var dataResult = con.ListGetJobs(-1, -1, "", "");
            dataGrid.AutoGenerateColumns = false;
            GridTextColumn txtColumn1 = new GridTextColumn();
            txtColumn1.MappingName = "JobName";
            txtColumn1.HeaderText = "Job Name";
            txtColumn1.Width = 120;
            txtColumn1.AllowSorting = true;
            dataGrid.Columns.Add(txtColumn1);

            GridTextColumn txtColumn2 = new GridTextColumn();
            txtColumn2.MappingName = "JobGroup";
            txtColumn2.HeaderText = "Group";
            txtColumn2.Width = 250;
            txtColumn2.AllowSorting = true;
            dataGrid.Columns.Add(txtColumn2);

            GridTextColumn txtColumn3 = new GridTextColumn();
            txtColumn3.MappingName = "JobRefId";
            txtColumn3.HeaderText = "RefId";
            txtColumn3.Width = 250;
            txtColumn3.AllowSorting = true;
            dataGrid.Columns.Add(txtColumn3);

            GridTextColumn txtColumn4 = new GridTextColumn();
            txtColumn4.MappingName = "TriggerStatus";
            txtColumn4.HeaderText = "Status";
            txtColumn4.Width = 250;
            txtColumn4.AllowSorting = true;
            dataGrid.Columns.Add(txtColumn4);

            // Both date columns bind the nullable DateTime fields rather than the string fire
            // times. They show day, short month name, year and 24-hour time.
            GridDateTimeColumn txtColumn5 = new GridDateTimeColumn();
            txtColumn5.Format = "dd MMM yyyy HH:mm";
            txtColumn5.MappingName = "NextFireDateTime";
            txtColumn5.HeaderText = "Next Time";
            txtColumn5.Width = 250;
            txtColumn5.AllowSorting = true;
            dataGrid.Columns.Add(txtColumn5);

            GridDateTimeColumn txtColumn6 = new GridDateTimeColumn();
            txtColumn6.Format = "dd MMM yyyy HH:mm";
            txtColumn6.MappingName = "PrevFireDateTime";
            txtColumn6.HeaderText = "Prev Time";
            txtColumn6.Width = 250;
            txtColumn6.AllowSorting = true;
            dataGrid.Columns.Add(txtColumn6);



            dataGrid.AllowSorting = true;
            dataGrid.AllowMultiSorting = false;
            dataGrid.ScrollingMode = ScrollingMode.Line;
            // More than 20 jobs switches to paging: the grid binds the pager's PagedSource at 20
            // rows per page, and the 70 dp pager is added above the grid. For example, 45 jobs
            // give 3 pages. With 20 or fewer jobs, the grid binds the list directly.
            if (dataResult.Count > 20)
            {
                dataPager.PageSize = 20;
                dataPager.Source = dataResult;
                dataPager.NumericButtonCount = 20;
                dataGrid.ItemsSource = dataPager.PagedSource;

                llinScroll.AddView(dataPager, new Android.Views.ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, (int)dataGrid.ConvertDpToPixels(70)));
                llinScroll.AddView(dataGrid);
            }
            else
            {
                dataGrid.ItemsSource = dataResult;
                llinScroll.AddView(dataGrid);

            }
            }
            catch (Exception)
            { }

        }

    }

}
