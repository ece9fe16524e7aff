/*
 * Stand-in for the licence check (Nuance.Licensing) that the advisor SDK runs before it enables
 * the advisor. The licence server can't be had here, so every check is refused.
 */
namespace Nuance.Licensing
{
    public static class LicenseCheck
    {
        public static bool IsLicensed(string feature)
        {
            return false;
        }
    }
}
