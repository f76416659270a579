using System.Resources;
using System.Security;
using System.Security.Permissions;
using QuaneniaSoftware.Products.Ribbon;

namespace QuaneniaSoftware.Products.Ribbon
{
	/// <summary>Identifies an image resource.</summary>
	/// <filterpriority>1</filterpriority>
	public enum ImageResource
	{
		/// <summary>Specifies the resource of the licensing dialog's product logo.</summary>
		/// <filterpriority>1</filterpriority>
		LicenseFormProductLogo
	}
}
