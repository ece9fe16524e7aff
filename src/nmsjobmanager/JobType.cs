/*
 * The kinds of job the job manager caches; the value is stored in the jobs table's type column.
 */
namespace nasservices.nmsjobmanager
{
    public enum JobType
    {
        Unspecified = 0,
        Word = 1,
        UsageStats = 2,
    }
}
