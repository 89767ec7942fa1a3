using System;
using System.Drawing;
using System.Windows.Forms;

namespace TELRANIX.Attributes
{
    /// <summary>
    /// Width of a widget added from the toolbar or after a reset; WidgetManager uses 200 without it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DefaultWidthAttribute : Attribute
    {
        public DefaultWidthAttribute(int width)
        {
            Width = width;
        }

        public int Width { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class DefaultHeightAttribute : Attribute
    {
        public DefaultHeightAttribute(int height)
        {
            Height = height;
        }

        public int Height { get; private set; }
    }

    /// <summary>
    /// The 24-character rights string sent to the host when the widget is installed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DefaultFullAccessRightsAttribute : Attribute
    {
        public DefaultFullAccessRightsAttribute(string rights)
        {
            FullAccessRights = rights;
        }

        public string FullAccessRights { get; private set; }
    }

    /// <summary>
    /// One extra right position of the widget and its name; one attribute per position.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class WidgetExtraRightAttribute : Attribute
    {
        public WidgetExtraRightAttribute(TRightPos rightPos, bool hasRight, string rightName)
        {
            RightPos = rightPos;
            HasRight = hasRight;
            RightName = rightName;
        }

        public TRightPos RightPos { get; private set; }
        public bool HasRight { get; private set; }
        public string RightName { get; private set; }
    }

    /// <summary>
    /// Size of a widget added from the page configuration form.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class WidgetDefaultSizeAttribute : Attribute
    {
        public WidgetDefaultSizeAttribute(int width, int height)
        {
            DefaultSize = new Size(width, height);
        }

        public Size DefaultSize { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class WidgetDefaultDockingAttribute : Attribute
    {
        public WidgetDefaultDockingAttribute(DockStyle dockStyle)
        {
            DefaultDockStyle = dockStyle;
        }

        public DockStyle DefaultDockStyle { get; private set; }
    }
}

namespace TELRANIX
{
    /// <summary>
    /// Preview image of a widget: the named image of a ResourceManager in the widget's assembly,
    /// e.g. [WidgetImage(typeof(IranMap), "IranMap.Properties.Resources", "iranmap")].
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class WidgetImageAttribute : Attribute
    {
        private Type resourceOwner;
        private string resourcesBaseName;
        private string resourceName;

        public WidgetImageAttribute(Type ResourceOwner, string ResourcesBaseName, string ResourceName)
        {
            resourceOwner = ResourceOwner;
            resourcesBaseName = ResourcesBaseName;
            resourceName = ResourceName;
        }

        /// <summary>
        /// Null when the resource set or the image is missing.
        /// </summary>
        public Image WidgetImage
        {
            get
            {
                try
                {
                    System.Resources.ResourceManager rm = new System.Resources.ResourceManager(resourcesBaseName, resourceOwner.Assembly);
                    return rm.GetObject(resourceName) as Image;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }
    }

    /// <summary>
    /// Docking codes stored per page widget (Dashboard.LoadWidget maps 1 to 5 to DockStyle).
    /// </summary>
    public enum DockType
    {
        None = 0,
        Fill = 1,
        Top = 2,
        Bottom = 3,
        Left = 4,
        Right = 5,
        Treeview = 6
    }

    /// <summary>
    /// A page widget waiting in the dashboard's load queue.
    /// </summary>
    public class LoadingWidgetInfo
    {
        public Panel OwnerPage { get; set; }
        public int PageWidgetId { get; set; }
        public Rectangle WidgetBounds { get; set; }
        public WidgetContainer WidgetContainer { get; set; }
        public Label LoadingWidgetLabel { get; set; }
    }
}
