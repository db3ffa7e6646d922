/*
 * Declares a Xamarin.Forms view with no layout or drawing code of its own that carries three
 * bindable values: a foreground color and two strings. Each CLR property only forwards to SetValue
 * or GetValue on its static BindableProperty, so code setting the property, bindings and styles
 * all share one stored value.
 */
using Xamarin.Forms;

namespace Micro.Tau.Renderers.Views
{
    public class IconView : View
    {
        #region Constructors

        /// <summary>
        /// Does nothing beyond the base View constructor.
        /// </summary>
        public IconView()
        {

        }

        #endregion

        #region Properties

        /// <summary>
        /// Foreground property
        /// </summary>
        public static readonly BindableProperty ForegroundProperty = BindableProperty.Create(
            "Foreground",
            typeof(Color),
            typeof(IconView),
            default(Color)
        );

        /// <summary>
        /// Get or set the foreground color
        /// </summary>
        public Color Foreground
        {
            set
            {
                // Going through SetValue rather than a field lets bindings and property-changed
                // notifications see the new color.
                SetValue(ForegroundProperty, value);
            }
            get
            {
                // The cast holds because the property was registered with typeof(Color).
                return (Color)GetValue(ForegroundProperty);
            }
        }


        /// <summary>
        /// Source property
        /// </summary>
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(
            "Source",
            typeof(string),
            typeof(IconView),
            default(string)
        );

        /// <summary>
        /// Get or set the source
        /// </summary>
        public string Source
        {
            set
            {
                // Any string is stored as given, including null or empty.
                SetValue(SourceProperty, value);
            }
            get
            {
                // Returns null until a value is set, because the registered default is
                // default(string).
                return (string)GetValue(SourceProperty);
            }
        }


        /// <summary>
        /// Tag property
        /// </summary>
        public static readonly BindableProperty TagProperty = BindableProperty.Create(
            "Tag",
            typeof(string),
            typeof(IconView),
            default(string)
        );

        /// <summary>
        /// Get or set the tag
        /// </summary>
        public string Tag
        {
            set
            {
                SetValue(TagProperty, value);
            }
            get
            {
                // Returns null until set, like Source.
                return (string)GetValue(TagProperty);
            }
        }

        #endregion
    }
}
