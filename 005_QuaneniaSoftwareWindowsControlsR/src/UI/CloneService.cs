using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
namespace QuaneniaSoftware.Windows.Controls.Ribbon.UI {
	/// <summary>
	/// Provides services related to cloning elements.
	/// </summary>
	public static class CloneService {
		private static Dictionary<WeakReference, List<WeakReference>> cloneReferences = new Dictionary<WeakReference, List<WeakReference>>();
		/// <summary>
		/// Identifies the CloneCreating routed event.
		/// </summary>
		public static readonly RoutedEvent CloneCreatingEvent = EventManager.RegisterRoutedEvent(Module.a(15440), RoutingStrategy.Bubble, typeof(EventHandler<DependencyObjectItemRoutedEventArgs>), typeof(CloneService));
		/// <summary>
		/// Identifies the CloneCreated routed event.
		/// </summary>
		public static readonly RoutedEvent CloneCreatedEvent = EventManager.RegisterRoutedEvent(Module.a(15419), RoutingStrategy.Bubble, typeof(EventHandler<DependencyObjectItemRoutedEventArgs>), typeof(CloneService));
		/// <summary>
		/// Identifies the CloneDisposed routed event.
		/// </summary>
		public static readonly RoutedEvent CloneDisposedEvent = EventManager.RegisterRoutedEvent(Module.a(15398), RoutingStrategy.Bubble, typeof(EventHandler<DependencyObjectItemRoutedEventArgs>), typeof(CloneService));
		private static readonly DependencyPropertyKey ClonedSourceReferencePropertyKey = DependencyProperty.RegisterAttachedReadOnly(Module.a(15381), typeof(WeakReference), typeof(CloneService), new FrameworkPropertyMetadata(null));
		/// <summary>
		/// Identifies the CanCloneToQuickAccessToolBar attached property.
		/// </summary>
		public static readonly DependencyProperty CanCloneToQuickAccessToolBarProperty = DependencyProperty.RegisterAttached(Module.a(15360), typeof(bool), typeof(CloneService), new FrameworkPropertyMetadata(false));
		private static readonly DependencyProperty ClonedSourceReferenceProperty = ClonedSourceReferencePropertyKey.DependencyProperty;
		internal static bool CanCloneToQuickAccessToolBar(DependencyObject source) {
			if (GetCanCloneToQuickAccessToolBar(source)) return CanClone(source);
			return false;
		}
		private static object CloneChild(object parent, object value, Hashtable clones) {
			if (value == null) return null;
			DependencyObject child = value as DependencyObject;
			if (child != null) {
				if (LogicalTreeHelper.GetParent(child) == parent) {
					if (CanClone(child)) return CreateCloneCore(child, clones);
					return null;
				}
			}
			return value;
		}
		internal static UIElement FindQuickAccessToolBarItem(Ribbon ribbon, UIElement cloneSource) {
			foreach (UIElement current in ribbon.QuickAccessToolBarItems) {
				if (GetCloneSource(current) == cloneSource) return current;
				if (!((object)current.GetType() != (object)cloneSource.GetType())) {
					if (null != RibbonControlService.GetId(cloneSource)) {
						if (RibbonControlService.GetId(current) == RibbonControlService.GetId(cloneSource))
							return current;
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Returns whether the specified element can be cloned.
		/// </summary>
		/// <param name="obj">The object to check whether it can be cloned.</param>
		/// <returns><c>true</c> if the object can be cloned; otherwise, <c>false</c>.</returns>
		public static bool CanClone(DependencyObject obj) {
			if (IsAClone(obj)) return false;
			if (obj is ICloneable) return true;
			return obj.GetType().GetConstructor(BindingFlags.Instance | BindingFlags.Public, null, Type.EmptyTypes, null) != null;
		}
		/// <summary>
		/// Gets the value of the attached CanCloneToQuickAccessToolBar property.
		/// </summary>
		/// <param name="obj">The object from which to get the property value.</param>
		/// <returns>The value of the property.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="obj"/> is a null reference (Nothing in Visual Basic).</exception>
		public static bool GetCanCloneToQuickAccessToolBar(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException(Module.a(15339));
			return (bool) obj.GetValue(CanCloneToQuickAccessToolBarProperty);
		}
		/// <summary>
		/// Sets the value of the attached CanCloneToQuickAccessToolBar property.
		/// </summary>
		/// <param name="obj">The object to which the property value is written.</param>
		/// <param name="value">The value of the property.</param>
		/// <exception cref="ArgumentNullException"><paramref name="obj"/> is a null reference (Nothing in Visual Basic).</exception>
		public static void SetCanCloneToQuickAccessToolBar(DependencyObject obj, bool value) {
			if (obj == null) throw new ArgumentNullException(Module.a(15327));
			obj.SetValue(CanCloneToQuickAccessToolBarProperty, value);
		}

		/// <summary>
		/// Returns a clone of the specified element.
		/// </summary>
		/// <param name="source">The element to clone.</param>
		/// <returns>A clone of the element.</returns>
		/// <exception cref="System.ArgumentException">The specified element cannot be cloned.</exception>
		public static DependencyObject CreateClone(DependencyObject source) {
			if (!CanClone(source)) throw new ArgumentException(Module.a(15326));
			return CreateCloneCore(source, new Hashtable());
		}

		/// <summary>
		/// Disposes of a clone.
		/// </summary>
		/// <param name="clone">The clone to dispose.</param>
		public static void DisposeClone(DependencyObject clone) {
			foreach (object current in LogicalTreeHelper.GetChildren(clone)) {
				DependencyObject dependencyObject = current as DependencyObject;
				if (dependencyObject != null) DisposeClone(dependencyObject);
			}
			if (!IsAClone(clone)) return;
			WeakReference weakReference = GetClonedSourceReference(clone);
			DependencyObject source = weakReference.IsAlive ? weakReference.Target as DependencyObject : null;
			List<WeakReference> list = null;
			if (cloneReferences.TryGetValue(weakReference, out list)) {
				if (list != null) {
					for (int i = list.Count - 1; i >= 0; i--) {
						if (!list[i].IsAlive || list[i].Target == clone) list.RemoveAt(i);
					}
					if (list.Count == 0) {
						cloneReferences.Remove(weakReference);
						if (weakReference.IsAlive) ((DependencyObject) weakReference.Target).ClearValue(ClonedSourceReferencePropertyKey);
					}
				}
			}
			UIElement sourceElement = source as UIElement;
			if (sourceElement != null) {
				DependencyObjectItemRoutedEventArgs dependencyObjectEventArgs = new DependencyObjectItemRoutedEventArgs(source);
				dependencyObjectEventArgs.RoutedEvent = CloneDisposedEvent;
				dependencyObjectEventArgs.Source = source;
				dependencyObjectEventArgs.Item = clone;
				sourceElement.RaiseEvent(dependencyObjectEventArgs);
			}
		}

		/// <summary>
		/// Gets the value of the attached ClonedSourceReference property.
		/// </summary>
		/// <param name="obj">The object from which to get the property value.</param>
		/// <returns>The value of the property.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="obj"/> is a null reference (Nothing in Visual Basic).</exception>
		public static WeakReference GetClonedSourceReference(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException(Module.a(15312));
			return (WeakReference) obj.GetValue(ClonedSourceReferenceProperty);
		}
		/// <summary>
		/// Gets a reference to the clone source of the specified element.
		/// </summary>
		/// <param name="obj">The element to check.</param>
		/// <returns>The source element.</returns>
		public static DependencyObject GetCloneSource(DependencyObject obj) {
			WeakReference clonedSourceReference = GetClonedSourceReference(obj);
			if (clonedSourceReference != null) if (clonedSourceReference.IsAlive) if (clonedSourceReference.Target != obj) return (DependencyObject) clonedSourceReference.Target;
			return null;
		}
		/// <summary>
		/// Gets a collection of clones for the specfied element.
		/// </summary>
		/// <param name="obj">The element for which to retrieve clones.</param>
		/// <returns>An <see cref="ICollection"/> of clones.</returns>
		public static ICollection<DependencyObject> GetClones(DependencyObject obj) {
			WeakReference weakReference = GetClonedSourceReference(obj);
			List<DependencyObject> list = new List<DependencyObject>();
			if (weakReference != null) {
				if (weakReference.IsAlive) {
					if (weakReference.Target == obj) {
						List<WeakReference> references = null;
						if (cloneReferences.TryGetValue(weakReference, out references)) {
							if (references != null) {
								for (int i = references.Count - 1; i >= 0; i--) {
									if (!references[i].IsAlive) references.RemoveAt(i);
								}
								if (references.Count == 0) {
									cloneReferences.Remove(weakReference);
									obj.ClearValue(ClonedSourceReferencePropertyKey);
								}
								foreach (WeakReference current in references) list.Add((DependencyObject) current.Target);
							}
						}
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Gets whether any clones exist for the specified element.
		/// </summary>
		/// <param name="obj">The element for which to retrieve clones.</param>
		/// <returns><o>true</o> if clones exist; otherwise, <o>false</o>.</returns>
		public static bool HasClones(DependencyObject obj) {
			return GetClones(obj).Count > 0;
		}
		/// <summary>
		/// Gets whether the specified element is a clone.
		/// </summary>
		/// <param name="obj">The element for which to check.</param>
		/// <returns><c>true</c> if the element is a clone; otherwise, <c>false</c>.</returns>
		public static bool IsAClone(DependencyObject obj) {
			WeakReference clonedSourceReference = GetClonedSourceReference(obj);
			if (clonedSourceReference != null) {
				if (clonedSourceReference.IsAlive) {
					return clonedSourceReference.Target != obj;
				}
				return true;
			}
			return false;
		}

		private static DependencyObject CreateCloneCore(DependencyObject obj, Hashtable clones) {
			DependencyObjectItemRoutedEventArgs dependencyObjectItemRoutedEventArgs = new DependencyObjectItemRoutedEventArgs((DependencyObject) null);
			dependencyObjectItemRoutedEventArgs.RoutedEvent = CloneCreatingEvent;
			dependencyObjectItemRoutedEventArgs.Source = obj;
			UIElement sourceElement = obj as UIElement;
			if (sourceElement != null) {
				sourceElement.RaiseEvent(dependencyObjectItemRoutedEventArgs);
			}
			if (dependencyObjectItemRoutedEventArgs.Item == null) {
				dependencyObjectItemRoutedEventArgs.Item = CreateCloneInstance(obj, clones) as DependencyObject;
			}
			dependencyObjectItemRoutedEventArgs.RoutedEvent = CloneCreatedEvent;
			dependencyObjectItemRoutedEventArgs.Source = obj;
			if (sourceElement != null) {
				sourceElement.RaiseEvent(dependencyObjectItemRoutedEventArgs);
			}
			if (dependencyObjectItemRoutedEventArgs.Item == null) return null;
			WeakReference weakReference = GetClonedSourceReference(obj);
			if (weakReference == null) {
				weakReference = new WeakReference(obj);
				SetClonedSourceReference(obj, weakReference);
			}
			List<WeakReference> references = null;
			cloneReferences.TryGetValue(weakReference, out references);
			if (references == null) {
				references = new List<WeakReference>();
				cloneReferences[weakReference] = references;
			}
			references.Add(new WeakReference(dependencyObjectItemRoutedEventArgs.Item));
			SetClonedSourceReference(dependencyObjectItemRoutedEventArgs.Item, weakReference);
			return dependencyObjectItemRoutedEventArgs.Item;
		}

		private static object CreateCloneInstance(DependencyObject obj, Hashtable clones) {
			if (clones.ContainsKey(obj)) return clones[obj];
			ICloneable cloneable = obj as ICloneable;
			if (cloneable != null) {
				object copy = cloneable.Clone();
				clones[obj] = copy;
				return copy;
			}
			DependencyObject clone = Activator.CreateInstance(obj.GetType()) as DependencyObject;
			clones[obj] = clone;
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(obj);
			if (properties != null) {
				foreach (PropertyDescriptor descriptor in properties) {
					DependencyPropertyDescriptor dependencyPropertyDescriptor = DependencyPropertyDescriptor.FromProperty(descriptor);
					if (dependencyPropertyDescriptor != null) {
						BaseValueSource baseValueSource = DependencyPropertyHelper.GetValueSource(obj, dependencyPropertyDescriptor.DependencyProperty).BaseValueSource;
						if (baseValueSource != BaseValueSource.Local) continue;
						if (dependencyPropertyDescriptor.IsReadOnly) continue;
						object value = dependencyPropertyDescriptor.GetValue(obj);
						if (value != null) {
							PopupGallery popupGallery = obj as PopupGallery;
							if (dependencyPropertyDescriptor.DependencyProperty == ItemsControl.ItemsSourceProperty) {
								if (popupGallery != null) {
									if (popupGallery.IsCategorized) continue;
								}
							}
							IRibbonControl ribbonControl = obj as IRibbonControl;
							if (dependencyPropertyDescriptor.DependencyProperty == FrameworkElement.ContextMenuProperty) {
								if (ribbonControl != null) {
									if (ribbonControl.RoutedEventCache.GetFlag(RibbonControlService.RoutedEventFlags.ContextMenuOpening)) continue;
								}
							}
						}
						value = CloneChild(obj, value, clones);
						if (value != null) {
							clone.SetValue(dependencyPropertyDescriptor.DependencyProperty, value);
						}
					} else {
						if (!descriptor.IsReadOnly) continue;
						if (!typeof(IList).IsAssignableFrom(descriptor.PropertyType)) continue;
						ItemsControl itemsControl = obj as ItemsControl;
						if (typeof(ItemCollection).IsAssignableFrom(descriptor.PropertyType)) {
							if (itemsControl != null) {
								if (itemsControl.ItemsSource != null) continue;
							}
						}
						IList sourceItems = descriptor.GetValue(obj) as IList;
						IList cloneItems = descriptor.GetValue(clone) as IList;
						if (sourceItems != null) {
							if (cloneItems != null) {
								foreach (object item in sourceItems) {
									object childClone = CloneChild(obj, item, clones);
									if (childClone != null) {
										cloneItems.Add(childClone);
									}
								}
							}
						}
					}
				}
			}
			return clone;
		}
		/// <summary>
		/// Sets the value of the attached ClonedSourceReference property.
		/// </summary>
		/// <param name="obj">The object to which the property value is written.</param>
		/// <param name="value">The value of the property.</param>
		/// <exception cref="ArgumentNullException"><paramref name="obj"/> is a null reference (Nothing in Visual Basic).</exception>
		public static void SetClonedSourceReference(DependencyObject obj, WeakReference value) {
			if (obj == null) throw new ArgumentNullException(Module.a(15314));
			obj.SetValue(ClonedSourceReferencePropertyKey, value);
		}
	}
}
