/*
 * Holds one cached job record: its type and payload are fixed at construction, while ID and
 * RequestNumber can be reassigned later.
 */
namespace nasservices.nmsjobmanager
{
    class CacheableImpl : ICacheable
    {
        public CacheableImpl(JobType type, long id, long requestNumber, byte[] bytes)
        {
            m_type = type;
            m_id = id;
            m_requestNumber = requestNumber;
            // Stores the caller's array itself, so changes made through Bytes or the original
            // reference alter the cached payload.
            m_bytes = bytes;
        }

        public JobType JobType
        {
            get { return m_type; }
        }

        public byte[] Bytes
        {
            get { return m_bytes; }
        }

        public long ID
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
            }
        }

        public long RequestNumber
        {
            get
            {
                return m_requestNumber;
            }
            set
            {
                m_requestNumber = value;
            }
        }

        private JobType m_type;
        private long m_id;
        private long m_requestNumber;
        private byte[] m_bytes;
    }
}
