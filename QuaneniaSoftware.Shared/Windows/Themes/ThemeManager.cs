using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;

namespace QuaneniaSoftware.Windows.Themes {

	/// <summary>
	/// Keeps the registered themed resource dictionaries and merges a theme's dictionaries into the
	/// resources of the application (<see cref="CurrentTheme"/>) or of an element (<see cref="ThemeProperty"/>).
	/// </summary>
	public static class ThemeManager {

		/// <summary>
		/// The theme name that stands for the system's own theme: no registered dictionary is merged for it.
		/// </summary>
		public const string DefaultName = "Default";

		/// <summary>
		/// Identifies the Theme attached property. Descendants inherit it; where it is set, the
		/// dictionaries registered for the theme are merged into the element's resources.
		/// </summary>
		public static readonly DependencyProperty ThemeProperty = DependencyProperty.RegisterAttached("Theme", typeof(string), typeof(ThemeManager),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, new PropertyChangedCallback(OnThemePropertyChanged)));

		private static readonly DependencyProperty HasThemeDictionariesProperty = DependencyProperty.RegisterAttached("HasThemeDictionaries", typeof(bool), typeof(ThemeManager), new PropertyMetadata(false));

		private static readonly object syncRoot = new object();
		private static readonly Dictionary<string, Dictionary<string, Type>> registeredTypes = new Dictionary<string, Dictionary<string, Type>>(StringComparer.Ordinal);
		private static readonly Dictionary<Type, ResourceDictionary> dictionaries = new Dictionary<Type, ResourceDictionary>();
		private static readonly HashSet<ResourceDictionary> managedDictionaries = new HashSet<ResourceDictionary>();
		private static string currentTheme;

		/// <summary>
		/// Occurs when <see cref="CurrentTheme"/> changes.
		/// </summary>
		public static event EventHandler CurrentThemeChanged;

		/// <summary>
		/// Gets or sets the application's theme: its dictionaries are merged into the application's resources.
		/// </summary>
		/// <value>A theme name, <see cref="DefaultName"/>, or <c>null</c> (the default) for the system's theme.</value>
		public static string CurrentTheme {
			get { return currentTheme; }
			set {
				if (currentTheme == value)
					return;
				currentTheme = value;
				Application application = Application.Current;
				if (application != null)
					ApplyTheme(application.Resources, value);
				EventHandler handler = CurrentThemeChanged;
				if (handler != null)
					handler(null, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Registers the resource dictionary that holds one group of a theme's resources; it replaces
		/// any dictionary registered before for the same theme and group.
		/// </summary>
		/// <param name="themeName">The name of the theme.</param>
		/// <param name="groupName">The name of the group of resources, such as a control library's.</param>
		/// <param name="resourceDictionaryType">A <see cref="ResourceDictionary"/> type with a public parameterless constructor.</param>
		public static void Register(string themeName, string groupName, Type resourceDictionaryType) {
			if (themeName == null)
				throw new ArgumentNullException("themeName");
			if (groupName == null)
				throw new ArgumentNullException("groupName");
			if (resourceDictionaryType == null)
				throw new ArgumentNullException("resourceDictionaryType");
			if (!typeof(ResourceDictionary).IsAssignableFrom(resourceDictionaryType))
				throw new ArgumentException("The type must derive from ResourceDictionary.", "resourceDictionaryType");

			lock (syncRoot) {
				Dictionary<string, Type> groups;
				if (!registeredTypes.TryGetValue(themeName, out groups)) {
					groups = new Dictionary<string, Type>(StringComparer.Ordinal);
					registeredTypes.Add(themeName, groups);
				}
				groups[groupName] = resourceDictionaryType;
			}
		}

		/// <summary>
		/// Replaces the theme dictionaries merged into a resource dictionary by those of a theme.
		/// </summary>
		private static void ApplyTheme(ResourceDictionary resources, string themeName) {
			List<ResourceDictionary> themeDictionaries = GetThemeDictionaries(themeName);
			Collection<ResourceDictionary> merged = resources.MergedDictionaries;
			lock (syncRoot) {
				for (int index = merged.Count - 1; index >= 0; index--) {
					if (managedDictionaries.Contains(merged[index]))
						merged.RemoveAt(index);
				}
			}
			foreach (ResourceDictionary dictionary in themeDictionaries)
				merged.Add(dictionary);
		}

		/// <summary>
		/// Returns the dictionaries registered for a theme, creating each once.
		/// </summary>
		private static List<ResourceDictionary> GetThemeDictionaries(string themeName) {
			List<ResourceDictionary> result = new List<ResourceDictionary>();
			if ((themeName == null) || (themeName == DefaultName))
				return result;

			lock (syncRoot) {
				Dictionary<string, Type> groups;
				if (!registeredTypes.TryGetValue(themeName, out groups))
					return result;
				foreach (Type type in groups.Values) {
					ResourceDictionary dictionary;
					if (!dictionaries.TryGetValue(type, out dictionary)) {
						dictionary = (ResourceDictionary)Activator.CreateInstance(type);
						dictionaries.Add(type, dictionary);
						managedDictionaries.Add(dictionary);
					}
					result.Add(dictionary);
				}
			}
			return result;
		}

		/// <summary>
		/// Handles a change of the Theme property: merges the theme's dictionaries where the value is
		/// set, and removes them where it is no longer set but inherited or cleared.
		/// </summary>
		private static void OnThemePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			FrameworkElement element = d as FrameworkElement;
			if (element == null)
				return;
			string themeName = (string)e.NewValue;
			if (DependencyPropertyHelper.GetValueSource(element, e.Property).BaseValueSource <= BaseValueSource.Inherited)
				themeName = null;
			if ((themeName == null) && !(bool)element.GetValue(HasThemeDictionariesProperty))
				return;

			ApplyTheme(element.Resources, themeName);
			if (themeName == null)
				element.ClearValue(HasThemeDictionariesProperty);
			else
				element.SetValue(HasThemeDictionariesProperty, true);
		}
	}
}
