/*
 * Names the local licence file and builds a Rhino.Licensing validator for a given licence path.
 */
using Rhino.Licensing;

namespace NCollector.License
{
    public static class LicensingDescription
    {
        public const string LocalLicenseFile = "license.xml";

        public static LicenseValidator CreateLicenseValidator(string licenseFile) => new(licenseFile);
    }
}
