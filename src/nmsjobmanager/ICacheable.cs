/*
 * One job that the job manager caches in its database and hands to the delegate of its type.
 */
namespace nasservices.nmsjobmanager
{
    public interface ICacheable
    {
        JobType JobType { get; }
        byte[] Bytes { get; }
        long ID { get; set; }
        long RequestNumber { get; set; }
    }
}
