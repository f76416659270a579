/*
 * Contract exposing an all-children-visible flag and an array of child bounding rectangles.
 */
using System.Windows;
using System.Windows.Controls;

internal interface IChildBounds {
	bool AllChildrenVisible { get; }
	Rect[] GetChildBounds();
}
