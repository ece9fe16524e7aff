/*
 * The certificate store of the roaming user directory's SSL settings; User is the default.
 */
namespace nasservices
{
    public enum SslCertificateStoreTypeEnum
    {
        User
    }
}
