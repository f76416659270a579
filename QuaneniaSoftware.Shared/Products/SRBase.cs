using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;

namespace QuaneniaSoftware.Products {

	/// <summary>
	/// The base of a product's string resource accessor: strings come from the <see cref="ResourceManager"/>,
	/// unless a custom string of the same name is set, which overrides it.
	/// </summary>
	public abstract class SRBase {

		private readonly Dictionary<string, string> customStrings = new Dictionary<string, string>(StringComparer.Ordinal);

		/// <summary>
		/// Gets the resource manager that holds the product's strings.
		/// </summary>
		public abstract ResourceManager ResourceManager { get; }

		/// <summary>
		/// Removes all custom strings.
		/// </summary>
		protected void ClearCustomStringsCore() {
			lock (this.customStrings)
				this.customStrings.Clear();
		}

		/// <summary>
		/// Returns whether a custom string of the given name is set.
		/// </summary>
		protected bool ContainsCustomStringCore(string name) {
			lock (this.customStrings)
				return this.customStrings.ContainsKey(name);
		}

		/// <summary>
		/// Returns the custom string of the given name, or <c>null</c> if none is set.
		/// </summary>
		protected string GetCustomStringCore(string name) {
			string value;
			lock (this.customStrings)
				return this.customStrings.TryGetValue(name, out value) ? value : null;
		}

		/// <summary>
		/// Returns the string of the given name (the custom one if set, else the resource for the current
		/// UI culture), formatted with the arguments if there are any.
		/// </summary>
		/// <param name="name">The name of the string.</param>
		/// <param name="args">The format arguments, or <c>null</c> for an unformatted string.</param>
		/// <returns>The string, or <c>null</c> if neither a custom string nor a resource has the name.</returns>
		protected string GetStringCore(string name, object[] args) {
			string value = this.GetCustomStringCore(name) ?? this.ResourceManager.GetString(name, CultureInfo.CurrentUICulture);
			if ((value == null) || (args == null) || (args.Length == 0))
				return value;
			return string.Format(CultureInfo.CurrentCulture, value, args);
		}

		/// <summary>
		/// Removes the custom string of the given name, so that the resource is used again.
		/// </summary>
		protected void RemoveCustomStringCore(string name) {
			lock (this.customStrings)
				this.customStrings.Remove(name);
		}

		/// <summary>
		/// Sets a custom string that overrides the resource of the same name.
		/// </summary>
		protected void SetCustomStringCore(string name, string value) {
			if (name == null)
				throw new ArgumentNullException("name");
			lock (this.customStrings)
				this.customStrings[name] = value;
		}
	}
}
