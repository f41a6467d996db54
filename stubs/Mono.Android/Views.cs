// Plain stand-in for Mono.Android's views, widgets and layout inflater; a view's ToString shows it as text.
using Android.Content;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Android
{
    public class Resource
    {
        public class Id
        {
            public const int Content = 16908290;
        }
    }
}

namespace Android.Content
{
    public class Context { }
}

namespace Android.OS
{
    public class Bundle { }
}

namespace Android.Graphics
{
    public struct Color { }
}

namespace Android.Views
{
    public class View
    {
        public View(Context context) { Context = context; }

        public int Id { get; set; }
        public Context Context { get; }

        public virtual View FindViewById(int id) => Id == id ? this : null;
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
        /// <summary>
        /// Does nothing in this stub, unlike Android, which updates the view's drawable state.
        /// </summary>
        public void RefreshDrawableState() { }
        public virtual bool PerformClick() => false;
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        public void AddView(View child) => children.Add(child);
        /// <summary>
        /// The layout params are ignored here, unlike Android, which sets them on the child.
        /// </summary>
        public void AddView(View child, LayoutParams @params) => children.Add(child);
        public void RemoveAllViews() => children.Clear();

        public override View FindViewById(int id) =>
            base.FindViewById(id) ?? children.Select(child => child.FindViewById(id)).FirstOrDefault(view => view != null);

        public override string ToString() => string.Join("\n", children);

        public class LayoutParams
        {
            public const int MatchParent = -1;

            public LayoutParams(int width, int height) { }
        }
    }

    public class LayoutInflater
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        readonly Context context;

        public LayoutInflater(Context context) { this.context = context; }

        /// <summary>
        /// Finds the layout name by reflection over the app's Resource.Layout constants and parses
        /// that XML file from the output folder, unlike Android, which inflates compiled resources.
        /// </summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var resources = context.GetType().Assembly.GetTypes().First(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
            var name = resources.GetNestedType("Layout").GetFields().First(f => (int)f.GetValue(null) == resource).Name;
            var view = Build(XElement.Load(Path.Combine(AppContext.BaseDirectory, "Resources", "layout", name + ".xml")), resources.GetNestedType("Id"));
            if (!attachToRoot)
                return view;
            root.AddView(view);
            return root;
        }

        View Build(XElement element, Type ids)
        {
            var view = (View)Activator.CreateInstance(typeof(View).Assembly.GetType("Android.Widget." + element.Name.LocalName), context);
            var id = (string)element.Attribute(android + "id");
            if (id != null)
                view.Id = (int)ids.GetField(id.Substring(id.IndexOf('/') + 1)).GetValue(null);
            if (view is Button button)
                button.Text = (string)element.Attribute(android + "text");
            foreach (var child in element.Elements())
                ((ViewGroup)view).AddView(Build(child, ids));
            return view;
        }
    }
}

namespace Android.Widget
{
    public class LinearLayout : Views.ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
    }

    public class Button : Views.View
    {
        public Button(Context context) : base(context) { }

        public string Text { get; set; }
        public event EventHandler Click;

        public override bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return true;
        }

        public override string ToString() => Text;
    }
}
