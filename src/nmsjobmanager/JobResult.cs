/*
 * What a job delegate reports for the jobs it was handed.
 */
namespace nasservices.nmsjobmanager
{
    public enum JobResult
    {
        Unspecified,
        Succeeded,
        Partial,
        NotAuthorized,
    }
}
