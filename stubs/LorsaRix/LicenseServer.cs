// Stand-in for the maker's licence server, which cannot be had: it refuses every key.
namespace LorsaRix.Licensing
{
    static class LicenseServer
    {
        public static bool Activate(string productCode, string licenseKey, string licensedTo)
        {
            return false;
        }
    }
}
