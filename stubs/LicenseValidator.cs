// Stand-in for Rhino.Licensing, not served: it holds no key, so it refuses every licence.
namespace Rhino.Licensing
{
    public class LicenseValidator(string licensePath)
    {
        /// <summary>
        /// Always throws, unlike Rhino.Licensing, which validates the file.
        /// </summary>
        public void AssertValidLicense() => throw new InvalidOperationException("Not a valid licence: " + licensePath);
    }
}
