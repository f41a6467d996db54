// Plain stand-in for Syncfusion's Xamarin.Android SfDataGrid, SfDataPager and licence registration; the grid shows as text.
using Android.Content;
using Android.Views;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        internal static string LicenseKey { get; private set; }

        public static void RegisterLicense(string licenseKey) => LicenseKey = licenseKey;
    }
}

namespace Syncfusion.SfDataGrid
{
    public enum ScrollingMode { Line }

    public class GridColumn
    {
        public string MappingName { get; set; }
        public string HeaderText { get; set; }
        public double Width { get; set; }
        public bool AllowSorting { get; set; }
        public string Format { get; set; }

        internal string Show(object item)
        {
            var value = item.GetType().GetProperty(MappingName).GetValue(item);
            return Format != null && value is IFormattable formattable ? formattable.ToString(Format, null) : value?.ToString();
        }
    }

    public class GridTextColumn : GridColumn { }

    public class GridDateTimeColumn : GridColumn { }

    public class SfDataGrid : View
    {
        public SfDataGrid(Context context) : base(context) { }

        /// <summary>
        /// No columns are ever generated here and only those added to Columns show, unlike
        /// Syncfusion, which builds columns from the item properties when this is true.
        /// </summary>
        public bool AutoGenerateColumns { get; set; } = true;
        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public bool AllowSorting { get; set; }
        public bool AllowMultiSorting { get; set; }
        public ScrollingMode ScrollingMode { get; set; }
        public object ItemsSource { get; set; }

        public double ConvertDpToPixels(double dp) => dp;

        public override string ToString() =>
            string.Join("\n", ((IEnumerable)ItemsSource).Cast<object>()
                .Select(item => string.Join(" | ", Columns.Select(column => column.Show(item))))
                .Prepend(string.Join(" | ", Columns.Select(column => column.HeaderText))));
    }
}

namespace Syncfusion.SfDataGrid.DataPager
{
    public class SfDataPager : View
    {
        public SfDataPager(Context context) : base(context) { }

        public int PageSize { get; set; }
        public object Source { get; set; }
        public int NumericButtonCount { get; set; }
        /// <summary>
        /// Always gives the first PageSize items, unlike Syncfusion's pager, whose paged source
        /// follows the selected page.
        /// </summary>
        public IEnumerable PagedSource => Items.Take(PageSize).ToList();

        IEnumerable<object> Items => ((IEnumerable)Source).Cast<object>();

        public override string ToString() => "Page 1 of " + (Items.Count() + PageSize - 1) / PageSize;
    }
}
