/*
 * The state of the job manager and its worker thread.
 */
namespace nasservices.nmsjobmanager
{
    public enum NmsJobManagerStatus
    {
        Unspecified,
        Idle,
        AddingJobs,
        ProcessingJobs,
        Error,
        Exited,
    }
}
