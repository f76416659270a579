namespace QuaneniaSoftware.Products.BarCode {

	/// <summary>
	/// Represents resource keys for the associated image resource dictionary.
	/// </summary>
	/// <remarks>
	/// Resource keys can be used to resolve a resource by name from the associated image resource
	/// dictionary.  Example:
	/// <code language="cs">
	/// object resource = PixieDust.Resources.ImageResource.GetResource(PixieDustImageResource.Thumbnail48x48);
	/// </code>
	/// <code language="vb">
	/// Dim resource As Object = PixieDust.Resources.ImageResource.GetResource(PixieDustImageResource.Thumbnail48x48)
	/// </code>
	/// <code language="xaml">
	/// <![CDATA[
	/// <Image Width="48" Height="48" Source="{Binding Source={x:Static PixieDust:ImageResource.Thumbnail48x48}}" />]]>
	/// </code>  
	/// </remarks>
	public enum ImageResource {

		/// <summary>The standard 215x195 pixel logo used on license-related Forms.</summary>
		LicenseFormProductLogo,
	}

}
