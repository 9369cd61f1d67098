/*
 * Defines inheritable string attached properties (Icon, OIcon, OvColor) that styles and templates
 * for buttons and toggle buttons can read, each with a static Get/Set pair working on any
 * UIElement. All three default to null. AffectsRender makes a change redraw the element, and
 * Inherits lets a value set on a container flow down to its descendants. MainWindow writes Icon on
 * its maximize button whenever the window state changes.
 */
using System.Windows;
using System.Windows.Controls;

namespace HTApp
{
    public static class ControlHelper
    {
        /// <summary>
        /// 图标字符串
        /// </summary>
        public static readonly DependencyProperty IconProperty =
            DependencyProperty.RegisterAttached("Icon", typeof(string), typeof(ControlHelper), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// These attributes only decide where designers offer the property; GetValue and SetValue
        /// below accept any UIElement.
        /// </summary>
        [AttachedPropertyBrowsableForType(typeof(Button))]
        [AttachedPropertyBrowsableForType(typeof(System.Windows.Controls.Primitives.ToggleButton))]
        public static string GetIcon(UIElement element)
        {
            // The cast matches the string type given at registration; an element with no local or
            // inherited value returns the null default.
            return (string)element.GetValue(IconProperty);
        }

        [AttachedPropertyBrowsableForType(typeof(Button))]
        [AttachedPropertyBrowsableForType(typeof(System.Windows.Controls.Primitives.ToggleButton))]
        public static void SetIcon(UIElement element, string value)
        {
            // A local value set here outranks any inherited one and is itself inherited by this
            // element's descendants.
            element.SetValue(IconProperty, value);
        }


        /// <summary>
        /// 图标字符串-打开时
        /// </summary>
        public static readonly DependencyProperty OIconProperty =
            DependencyProperty.RegisterAttached("OIcon", typeof(string), typeof(ControlHelper), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// Same registration and accessor pattern as Icon, so the two values are independent and a
        /// template can pick either one.
        /// </summary>
        [AttachedPropertyBrowsableForType(typeof(Button))]
        [AttachedPropertyBrowsableForType(typeof(System.Windows.Controls.Primitives.ToggleButton))]
        public static string GetOIcon(UIElement element)
        {
            return (string)element.GetValue(OIconProperty);
        }

        [AttachedPropertyBrowsableForType(typeof(Button))]
        [AttachedPropertyBrowsableForType(typeof(System.Windows.Controls.Primitives.ToggleButton))]
        public static void SetOIcon(UIElement element, string value)
        {
            element.SetValue(OIconProperty, value);
        }

        /// <summary>
        /// 不透明颜色
        /// </summary>
        public static readonly DependencyProperty OvColorProperty =
            DependencyProperty.RegisterAttached("OvColor", typeof(string), typeof(ControlHelper), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// Held as a string rather than a Color or Brush, so whatever reads it must convert it.
        /// </summary>
        [AttachedPropertyBrowsableForType(typeof(Button))]
        [AttachedPropertyBrowsableForType(typeof(System.Windows.Controls.Primitives.ToggleButton))]
        public static string GetOvColor(UIElement element)
        {
            return (string)element.GetValue(OvColorProperty);
        }

        [AttachedPropertyBrowsableForType(typeof(Button))]
        [AttachedPropertyBrowsableForType(typeof(System.Windows.Controls.Primitives.ToggleButton))]
        public static void SetOvColor(UIElement element, string value)
        {
            element.SetValue(OvColorProperty, value);
        }
    }
}
