// Plain stand-in for Mono.Android's Android.App: the activities, fragments and start that the app and its host use.
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
    }

    public class Activity : Content.Context
    {
        readonly ViewGroup content;

        public Activity()
        {
            content = new LinearLayout(this) { Id = Resource.Id.Content };
            FragmentManager = new FragmentManager(this);
        }

        public FragmentManager FragmentManager { get; }
        public LayoutInflater LayoutInflater => new LayoutInflater(this);

        protected internal virtual void OnCreate(Bundle savedInstanceState) { }

        public View FindViewById(int id) => content.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => content.FindViewById<T>(id);
    }

    public class Fragment
    {
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
    }

    public class FragmentManager
    {
        readonly Activity activity;

        internal FragmentManager(Activity activity) { this.activity = activity; }

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(activity);
    }

    public class FragmentTransaction
    {
        readonly Activity activity;
        readonly List<(int, Fragment)> added = new List<(int, Fragment)>();

        internal FragmentTransaction(Activity activity) { this.activity = activity; }

        public FragmentTransaction Add(int containerViewId, Fragment fragment)
        {
            added.Add((containerViewId, fragment));
            return this;
        }

        /// <summary>
        /// Runs each added fragment's OnCreate and OnCreateView at once and adds the view, even a
        /// null one, unlike Android, which commits later on the main thread and adds no view when
        /// OnCreateView gives null.
        /// </summary>
        public int Commit()
        {
            foreach (var (containerViewId, fragment) in added)
            {
                var container = activity.FindViewById<ViewGroup>(containerViewId);
                fragment.OnCreate(null);
                container.AddView(fragment.OnCreateView(activity.LayoutInflater, container, null));
            }
            return -1;
        }
    }

    public class Instrumentation
    {
        public virtual void CallActivityOnCreate(Activity activity, Bundle icicle) => activity.OnCreate(icicle);
    }
}
