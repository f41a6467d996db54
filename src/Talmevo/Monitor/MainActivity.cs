/*
 * Launcher activity that, when created, sets the shared strdata value to "jobs" and then adds a
 * new GridActivity fragment to the content view in one committed transaction.
 */
using Android.App;
using Android.OS;
using Talmevo.Monitor.Security;

namespace Talmevo.Monitor
{
    [Activity(Label = "Talmevo Monitor", MainLauncher = true, Theme = "@style/LandetorTheme")]
    public class MainActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            NormeriaGlobals.strdata = "jobs";
            FragmentManager.BeginTransaction().Add(Android.Resource.Id.Content, new GridActivity()).Commit();
        }
    }
}
