/*
 * Static helpers that walk the WPF visual tree. Two searches go downward depth-first, one matching
 * by element name and one by type. A third walk goes upward to the nearest ancestor of a type. The
 * import commands use them to reach their host window and the controls inside it.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace UIFramework.PdfImport
{
    internal static class Tools
    {
        public static DependencyObject FindChildByName(DependencyObject root, string name)
        {
            if (root != null)
            {
                var childCount = VisualTreeHelper.GetChildrenCount(root);
                for (var i = 0; i < childCount; i++)
                {
                    var child = VisualTreeHelper.GetChild(root, i);

                    var element = child as FrameworkElement;
                    // The name match ignores case. The first match in depth-first child order
                    // wins, so a duplicate name deep in an earlier branch beats a later sibling.
                    if (element != null && String.Compare(element.Name, name, true) == 0)
                        return child;

                    var ret = FindChildByName(child, name);
                    if (ret != null)
                        return ret;
                }
            }

            return null;
        }

        public static T_TYPE FindVisualAncestor<T_TYPE>(DependencyObject obj)
            where T_TYPE : DependencyObject
        {
            DependencyObject item = obj;
            // The start object is tested first, so an object that already is a T_TYPE returns
            // itself. If no ancestor matches, the result is null.
            while (item != null)
            {
                if (item is T_TYPE)
                    return item as T_TYPE;

                item = VisualTreeHelper.GetParent(item);
            }

            return default(T_TYPE);
        }

        public static T_CHILD FindVisualChild<T_CHILD>(DependencyObject obj)
            where T_CHILD : DependencyObject
        {
            if (obj != null)
            {
                var childCount = VisualTreeHelper.GetChildrenCount(obj);
                for (var i = 0; i < childCount; i++)
                {
                    var child = VisualTreeHelper.GetChild(obj, i);
                    // Only descendants are tested, never obj itself.
                    if (child != null && child is T_CHILD)
                        return (T_CHILD)child;

                    var ret = FindVisualChild<T_CHILD>(child);
                    if (ret != null)
                        return ret;
                }
            }

            return default(T_CHILD);
        }

        public static Window GetAncestorWindow (object obj)
        {
            // A sender that is not a DependencyObject becomes null, so no window is found.
            return FindVisualAncestor<Window>(obj as DependencyObject);
        }
    }
}
