/*
 * Certificate choices a configured service can name; ServiceElement uses None as its default.
 */
namespace ValteMex.InformationService.Configuration
{
	public enum ServiceCertificateType
	{
		None = 0,
		Temporary = 1,
		User = 2,
	}
}
