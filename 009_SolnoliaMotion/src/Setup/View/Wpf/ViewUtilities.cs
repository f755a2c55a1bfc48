/*
 * Static helpers for the setup views: UID resolution for update and data items, breadth-first
 * searches of the visual and logical trees, and a nested hit-test helper that checks how much of
 * an element can be clicked inside a container. SetupPage builds its item keys with GetUID, and
 * MotionSetupBase finds its pages with the FindVisualChildren extension.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Solnolia.Common.Jet32;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.ViewModel;
using Solnolia.Motion.Setup.View.Wpf.Resources;
using System.Windows.Media.Animation;
using System.Windows.Media;

namespace Solnolia.Motion.Setup.View.Wpf
{
    internal static class ViewUtilities
    {
        public static bool DEBUG_VISIBLE_ITEMS = false;

        /// <summary>
        /// Resolution order: the ID of the item's IRemoteAccess provider, then the item's own ID,
        /// then "???" for a null item. Example: a provider with ID "P" gives "P" whatever the
        /// item's ID is.
        /// </summary>
        public static string GetUID(IJetUpdateItem updateItem)
        {
            // The as-cast yields null when RemoteAccess is some other type, so such items fall
            // back to their own ID.
            IRemoteAccess provider = updateItem?.RemoteAccess as IRemoteAccess;

            string uid = "???";
            if (provider != null)
            {
                uid = provider.ID;
            }
            else if (updateItem != null)
            {
                uid = updateItem.ID;
            }

            return uid;
        }

        /// <summary>
        /// Same order as the IJetUpdateItem overload, but the fallback reads ItemInfo.ID. The
        /// compile-time type of the argument picks the overload, which is why SetupPage casts to
        /// IJetUpdateItem.
        /// </summary>
        public static string GetUID(IJetDataItemBase dataItem)
        {
            IRemoteAccess provider = dataItem?.RemoteAccess as IRemoteAccess;

            string uid = "???";
            if (provider != null)
            {
                uid = provider.ID;
            }
            else if (dataItem != null)
            {
                uid = dataItem.ItemInfo.ID;
            }

            return uid;
        }

        /// <summary>
        /// Appends the Name in parentheses when the item is also an IJetDataItemBase, for example
        /// "P (Speed)"; otherwise returns the bare UID.
        /// </summary>
        public static string GetDebugUID(IJetUpdateItem updateItem)
        {
            var uid = GetUID(updateItem);

            if (updateItem is IJetDataItemBase dataItem)
                return uid + $" ({dataItem.Name})";

            return uid;
        }

        /// <summary>
        /// Visual tree breadth first search.
        /// </summary>
        /// <typeparam name="T">The type of visual child to look for.</typeparam>
        public static IEnumerable<T> FindVisualChildren<T>(this DependencyObject parent) where T : DependencyObject
        {
            if (parent == null)
            {
                throw new ArgumentNullException(nameof(parent));
            }

            var queue = new Queue<DependencyObject>(new[] { parent });
            while (queue.Any())
            {
                var reference = queue.Dequeue();
                var childCount = VisualTreeHelper.GetChildrenCount(reference);
                for (var i = 0; i < childCount; i++)
                {
                    var child = VisualTreeHelper.GetChild(reference, i);
                    
                    if (child is T)
                    {
                        yield return (T)child;
                    }

                    // Matches are enqueued as well, so a T nested inside another T is also found;
                    // the parent passed in is never yielded itself.
                    queue.Enqueue(child);
                }
            }
        }

        /// <summary>
        /// Same breadth-first search over the logical tree. LogicalTreeHelper can return children
        /// that are not DependencyObjects, such as strings, and OfType drops them and their
        /// subtrees.
        /// </summary>
        public static IEnumerable<T> FindLogicalChildren<T>(this DependencyObject parent) where T : DependencyObject
        {
            if (parent == null)
            {
                throw new ArgumentNullException(nameof(parent));
            }

            var queue = new Queue<DependencyObject>(new[] { parent });
            while (queue.Any())
            {
                IEnumerable<DependencyObject> children = LogicalTreeHelper.GetChildren(queue.Dequeue()).OfType<DependencyObject>();
                foreach (var child in children)
                {
                    if (child is T)
                    {
                        yield return (T)child;
                    }

                    queue.Enqueue(child);
                }
            }
        }

        public class VisibilityUtilities
        {
            /// <summary>
            /// Tests four points, each one unit in from a corner of the element's bounds relative
            /// to the container. It returns true only if all four hit the element or one of its
            /// descendants, and sets isPartiallyClickable when at least one does. Example: an
            /// element whose right half is covered gives false with isPartiallyClickable true.
            /// </summary>
            public static bool isElementClickable<T>(UIElement container, UIElement element, out bool isPartiallyClickable)
            {
                isPartiallyClickable = false;

                // Both arguments must be FrameworkElements, and PointToScreen needs each one
                // connected to a presentation source.
                Rect elementBounds = GetAbsolutePlacement((FrameworkElement)container, (FrameworkElement)element);

                // The one-unit inset keeps each sample point inside the element rather than on its
                // outer edge.
                bool topLeft = GetIsPointClickable<T>(container, element, new Point(elementBounds.TopLeft.X + 1, elementBounds.TopLeft.Y + 1));
                bool bottomLeft = GetIsPointClickable<T>(container, element, new Point(elementBounds.BottomLeft.X + 1, elementBounds.BottomLeft.Y - 1));
                bool topRight = GetIsPointClickable<T>(container, element, new Point(elementBounds.TopRight.X - 1, elementBounds.TopRight.Y + 1));
                bool bottomRight = GetIsPointClickable<T>(container, element, new Point(elementBounds.BottomRight.X - 1, elementBounds.BottomRight.Y - 1));

                if (topLeft || bottomLeft || topRight || bottomRight)
                    isPartiallyClickable = true;

                return topLeft && bottomLeft && topRight && bottomRight;
            }

            /// <summary>
            /// A point counts as clickable when the element returned by the hit test is the target
            /// element or lies in its visual subtree.
            /// </summary>
            private static bool GetIsPointClickable<T>(UIElement container, UIElement element, Point p)
            {
                DependencyObject topElement = HitTest<T>(p, container);

                return topElement != null && isElementChildOfElement(topElement, element);
            }

            /// <summary>
            /// Returns the first visible UIElement hit at p or, if the filter meets a T first, that
            /// T, which stops the test at once; returns null if neither is found.
            /// </summary>
            private static DependencyObject HitTest<T>(Point p, UIElement container)
            {
                PointHitTestParameters hitTestParameters = new PointHitTestParameters(p);

                DependencyObject hitTestResult = null;

                HitTestResultCallback callBack = (result) =>
                {
                    var element = result.VisualHit as UIElement;

                    // Hits that are not UIElements or whose Visibility is not Visible are skipped,
                    // and the test moves on to the visuals beneath.
                    if (element != null && element.Visibility == Visibility.Visible)
                    {
                        hitTestResult = result.VisualHit;
                        return HitTestResultBehavior.Stop;
                    }

                    return HitTestResultBehavior.Continue;
                };

                HitTestFilterCallback filterCallBack = (potentialHitTestTarget) =>
                {
                    if (potentialHitTestTarget is T)
                    {
                        hitTestResult = potentialHitTestTarget;
                        return HitTestFilterBehavior.Stop;
                    }
                    return HitTestFilterBehavior.Continue;
                };

                VisualTreeHelper.HitTest(container, filterCallBack, callBack, hitTestParameters);

                return hitTestResult;
            }

            /// <summary>
            /// True when child is parent itself or any visual descendant of it, with elements
            /// compared by GetHashCode.
            /// </summary>
            private static bool isElementChildOfElement(DependencyObject child, DependencyObject parent)
            {
                if (child.GetHashCode() == parent.GetHashCode())
                {
                    return true;
                }

                var fChildren = FindVisualChildren<DependencyObject>(parent);
                foreach (var fChild in fChildren)
                {
                    if (fChild.GetHashCode() == child.GetHashCode())
                    {
                        return true;
                    }
                }

                return false;
            }

            /// <summary>
            /// Recursive depth-first variant that yields in pre-order. A null start yields nothing
            /// instead of throwing, unlike the breadth-first extension.
            /// </summary>
            private static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
            {
                if (depObj != null)
                {
                    for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                    {
                        DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                        if (child != null && child is T)
                        {
                            yield return (T)child;
                        }

                        foreach (T childOfChild in FindVisualChildren<T>(child))
                        {
                            yield return childOfChild;
                        }
                    }
                }
            }

            /// <summary>
            /// Converts both origins to screen coordinates and subtracts them, pairing the offset
            /// with the element's actual size. Example: element at (300, 200) and container at
            /// (100, 50) give Rect(200, 150, width, height); relativeToScreen skips the
            /// subtraction.
            /// </summary>
            private static Rect GetAbsolutePlacement(FrameworkElement container, FrameworkElement element, bool relativeToScreen = false)
            {
                var absolutePos = element.PointToScreen(new Point(0, 0));
                if (relativeToScreen)
                {

                    return new Rect(absolutePos.X, absolutePos.Y, element.ActualWidth, element.ActualHeight);
                }
                var posMW = container.PointToScreen(new Point(0, 0));
                absolutePos = new Point(absolutePos.X - posMW.X, absolutePos.Y - posMW.Y);

                return new Rect(absolutePos.X, absolutePos.Y, element.ActualWidth, element.ActualHeight);
            }
        }
    }
}
