/*
 * Enumerates named image resources; it has a single member.
 */
namespace QuaneniaSoftware.Products.Gauge
{
    public enum ImageResource
    {
        LicenseFormProductLogo
    }
}
