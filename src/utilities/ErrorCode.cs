/*
 * Error codes that the management server puts in the ErrorCode of its error detail and that the
 * sign-in client tells apart.
 */
namespace nasservices.utilities
{
    public enum ErrorCode
    {
        InvalidCredentials = 1,
        MustChangePassword = 4,
        LicenseNotFound = 5,
    }
}
