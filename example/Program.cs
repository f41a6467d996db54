// Plays Android's part: starts the launcher activity, prints its screen as text, and taps Search for each line read.
using Android.App;
using Android.Widget;
using System;
using Talmevo.Monitor;

var activity = new MainActivity();
new Instrumentation().CallActivityOnCreate(activity, null);
Console.WriteLine(activity.FindViewById(Android.Resource.Id.Content));
// Every line read, even an empty one, taps Search once; end of input stops the loop.
while (Console.ReadLine() != null)
{
    activity.FindViewById<Button>(Resource.Id.btnSearch).PerformClick();
    Console.WriteLine(activity.FindViewById(Android.Resource.Id.Content));
}
