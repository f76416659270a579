using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace QuaneniaSoftware.Windows.Media {

	/// <summary>
	/// Provides searches of the visual tree that <see cref="VisualTreeHelper"/> lacks.
	/// </summary>
	public static class VisualTreeHelperExtended {

		/// <summary>
		/// Returns the nearest ancestor of an element that is of the given type.
		/// </summary>
		/// <param name="element">The element to start from; it is not itself a result.</param>
		/// <param name="type">The type (class or interface) of the ancestor to find.</param>
		/// <returns>The ancestor, or <c>null</c> if there is none.</returns>
		public static DependencyObject GetAncestor(DependencyObject element, Type type) {
			if (element == null)
				return null;
			return GetCurrentOrAncestor(GetParent(element), type);
		}

		/// <summary>
		/// Returns the element itself if it is of the given type, else its nearest ancestor of that type.
		/// </summary>
		/// <param name="element">The element to start from.</param>
		/// <param name="type">The type (class or interface) to find.</param>
		/// <returns>The element or ancestor, or <c>null</c> if there is none.</returns>
		public static DependencyObject GetCurrentOrAncestor(DependencyObject element, Type type) {
			if (type == null)
				throw new ArgumentNullException("type");
			while (element != null) {
				if (type.IsInstanceOfType(element))
					return element;
				element = GetParent(element);
			}
			return null;
		}

		/// <summary>
		/// Returns the first descendant of an element, in breadth-first order, that is of the given type.
		/// </summary>
		/// <param name="element">The element whose visual descendants are searched; it is not itself a result.</param>
		/// <param name="type">The type (class or interface) of the descendant to find.</param>
		/// <returns>The descendant, or <c>null</c> if there is none.</returns>
		public static DependencyObject GetFirstDescendant(DependencyObject element, Type type) {
			if (type == null)
				throw new ArgumentNullException("type");
			if (!IsVisual(element))
				return null;
			Queue<DependencyObject> queue = new Queue<DependencyObject>();
			queue.Enqueue(element);
			while (queue.Count > 0) {
				DependencyObject current = queue.Dequeue();
				int count = VisualTreeHelper.GetChildrenCount(current);
				for (int index = 0; index < count; index++) {
					DependencyObject child = VisualTreeHelper.GetChild(current, index);
					if (type.IsInstanceOfType(child))
						return child;
					queue.Enqueue(child);
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the root of the tree an element is in.
		/// </summary>
		/// <param name="element">The element to start from.</param>
		/// <returns>The topmost ancestor, the element itself if it has no parent, or <c>null</c> for no element.</returns>
		public static DependencyObject GetRoot(DependencyObject element) {
			if (element == null)
				return null;
			DependencyObject root = element;
			DependencyObject parent = GetParent(root);
			while (parent != null) {
				root = parent;
				parent = GetParent(root);
			}
			return root;
		}

		/// <summary>
		/// Returns whether the mouse, at the time of a mouse event, is over the bounds of an element.
		/// </summary>
		/// <param name="element">The element to test; only a <see cref="UIElement"/> can be over the mouse.</param>
		/// <param name="e">The mouse event that gives the mouse position.</param>
		/// <returns><c>true</c> if the mouse is within the element's render bounds; otherwise, <c>false</c>.</returns>
		public static bool IsMouseOver(DependencyObject element, MouseEventArgs e) {
			UIElement uiElement = element as UIElement;
			if ((uiElement == null) || (e == null) || (PresentationSource.FromVisual(uiElement) == null))
				return false;
			Point position = e.GetPosition(uiElement);
			return new Rect(uiElement.RenderSize).Contains(position);
		}

		/// <summary>
		/// Returns whether an object is part of a visual tree (a 2-D or 3-D visual).
		/// </summary>
		/// <param name="element">The object to test.</param>
		/// <returns><c>true</c> if the object is a <see cref="Visual"/> or <see cref="Visual3D"/>; otherwise, <c>false</c>.</returns>
		public static bool IsVisual(DependencyObject element) {
			return (element is Visual) || (element is Visual3D);
		}

		/// <summary>
		/// Returns the visual parent of a visual, or the logical parent of a content element (which has no visual one).
		/// </summary>
		private static DependencyObject GetParent(DependencyObject element) {
			if (IsVisual(element))
				return VisualTreeHelper.GetParent(element);
			return LogicalTreeHelper.GetParent(element);
		}
	}
}
