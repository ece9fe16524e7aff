/*
 * Keeps a queue of jobs in an SQLite file and feeds them, one request batch at a time, to handlers
 * registered per job type on a single worker thread. Callers set UserCacheRoot and then register a
 * handler; the first registration starts the worker, which prepares the database and signals back
 * before any jobs are accepted. ManageJob writes a caller's list under one shared request number,
 * in transactions of up to 250 rows, and then wakes the worker. The worker reads all rows for one
 * request number, calls the matching handler, deletes the completed rows, and waits with growing
 * delays after failures. Database access is serialized by one shared mutex, and the handler table
 * is guarded by a separate lock that the worker also takes.
 */
using nasservices.dragonlog;
using nasservices.nmssvcmgr;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

using BLL = SoD.BLL.CAPD;
using System.Diagnostics;
using System.Management;

namespace nasservices.nmsjobmanager
{
    /// <summary>
    /// Process-wide singleton: all the fields below are reached through Instance, so the connection
    /// string, handler table and worker thread are shared by every caller.
    /// </summary>
    public sealed class NmsJobManager
    {
        //Database writer uses lock object so other methods can't change the shared data at the same time
        //Note - Only one dbMutex object must exist regardless of how many instance this object can have.
        static Object m_SyncRoot = new Object();
        /// <summary>
        /// Guards m_JobDelegates. Callers hold it while they add or remove handlers, and the worker
        /// holds it while it looks up and runs a handler, so AddJobDelegate and RemoveJobDelegate
        /// block until a running handler returns.
        /// </summary>
        static Object m_QSync = new Object();
        /// <summary>
        /// Created by Initialize and taken by every method that opens the database, so inserts,
        /// reads, deletes and rebuilds do not overlap. It is null before Initialize and again after
        /// Uninitialize.
        /// </summary>
        static Mutex m_DbMutex = null;

        //Make sure only one instance of this class can be created
        private volatile static NmsJobManager m_Instance;
        /// <summary>
        /// Passed to TimeSpan(long), which counts 100-nanosecond ticks, so 100,000,000 ticks gives
        /// a wait limit of 10 seconds.
        /// </summary>
        const long n10SecondsInTicks = 100000000;

        /// <summary>
        /// Manual-reset, so once Uninitialize sets it, it stays signaled for every later WaitAny
        /// and WaitOne(0) check in the worker.
        /// </summary>
        private ManualResetEvent m_ExitEvent;
        /// <summary>
        /// Set by the worker after SetupCacheDatabase has finished, whether or not it succeeded, so
        /// Initialize can stop blocking.
        /// </summary>
        private AutoResetEvent m_ThreadInitCompleteEvent;
        /// <summary>
        /// Auto-reset: each ManageJob sets it once and one WaitAny in DoJobs consumes it, so
        /// several sets before the worker wakes count as a single wake-up. Nothing is lost by this,
        /// because the worker rereads the database.
        /// </summary>
        private AutoResetEvent m_JobAddedEvent;

        private System.Threading.Thread m_WorkerThread;
        /// <summary>
        /// True only after the worker reported a usable database; ManageJob refuses work while it
        /// is false.
        /// </summary>
        private bool m_bInitialized;
        private bool m_bWorkerThreadOk;
        /// <summary>
        /// While this is true, Status reports AddingJobs whatever the worker's own state is.
        /// </summary>
        private bool m_bJobCachingInProgress;
        /// <summary>
        /// Percentage from 0 to 100 for the current ManageJob call; 100 when no call is running.
        /// </summary>
        private int m_nJobCachingProgress;
        private string m_strDbCacheRoot;
        private string m_strDbCacheFullPath;
        /// <summary>
        /// Empty until UserCacheRoot is set, and emptied again by Uninitialize; SetupCacheDatabase
        /// treats empty as not configured.
        /// </summary>
        private string m_strDbConnectionString;
        /// <summary>
        /// Written by the worker thread and read by callers through Status.
        /// </summary>
        private NmsJobManagerStatus m_eStatus;

        /// <summary>
        /// A handler receives every job of one request number, in the order the query returned
        /// them, and reports how far it got. On Partial, out_nLastSuccessfulJobID must be the ID of
        /// the last job it finished, because deletion runs through the list up to and including
        /// that ID.
        /// </summary>
        public delegate JobResult JobDelegate(List<ICacheable> jobList, out long out_nLastSuccessfulJobID);

        /// <summary>
        /// One handler per job type. It is null when no handler is registered, and ManageJob then
        /// refuses work.
        /// </summary>
        private Dictionary<JobType, JobDelegate> m_JobDelegates;

        /// <summary>
        /// Constructor
        /// </summary>
        private NmsJobManager()
        {
            m_bInitialized = false;
            m_bWorkerThreadOk = false;
            m_bJobCachingInProgress = false;
            // 100 means no caching is under way; ManageJob lowers it to 0 while it writes.
            m_nJobCachingProgress = 100;
            m_eStatus = NmsJobManagerStatus.Idle;
        }

        /// <summary>
        /// Singleton accessor 
        /// </summary>
        public static NmsJobManager Instance
        {
            get
            {
                //Only one instance may exist at one time
                if (m_Instance == null)
                {
                    // Double-checked locking. The unlocked null test skips the lock once the
                    // instance exists, and the second test inside the lock stops two threads that
                    // both saw null from creating two instances. Because the field is volatile,
                    // other threads see the assigned reference.
                    lock (m_SyncRoot)
                    {
                        if (m_Instance == null)
                        {
                            m_Instance = new NmsJobManager();
                        }
                    }
                }

                return m_Instance;
            }
        }


        /// <summary>
        /// Registers the handler for a type and starts the manager if it is not running yet.
        /// Dictionary.Add throws ArgumentException if the type already has a handler. UserCacheRoot
        /// must be set before the first call, because the worker started by Initialize needs the
        /// connection string.
        /// </summary>
        public void AddJobDelegate(JobType type, JobDelegate d)
        {
            if (m_JobDelegates == null)
            {
                m_JobDelegates = new Dictionary<JobType, JobDelegate>();
            }

            if (m_JobDelegates != null)
            {
                lock (m_QSync)
                {
                    // Initialize runs on every registration while m_QSync is held; it returns at
                    // once when the manager is already initialized.
                    m_JobDelegates.Add(type, d);

                    DragonLog.Log(string.Format("NMS Job Manager - Added job delegate: '{0}'", Enum.GetName(typeof(JobType), type)));

                    //automatically initialize the job manager
                    Initialize();
                }
            }
        }

        /// <summary>
        /// This method removes the job 
        /// delegate for the specified type.
        /// </summary>
        /// <param name="type"></param>
        public void RemoveJobDelegate(JobType type)
        {
            if (m_JobDelegates != null)
            {
                bool bUninitialize = false;
                lock (m_QSync)
                {
                    // Removing a type that has no handler does nothing, since Dictionary.Remove
                    // returns false instead of throwing.
                    m_JobDelegates.Remove(type);
                    // Removing the last handler stops the worker and clears the cache path, so
                    // UserCacheRoot must be set again before a later AddJobDelegate restarts the
                    // manager.
                    if (m_JobDelegates.Count == 0)
                    {
                        m_JobDelegates = null;

                        bUninitialize = true;
                    }
                }

                //automatically uninitialize the job manager once no delegates remain
                if (bUninitialize)
                {
                    Uninitialize();
                }
            }
        }

        /// <summary>
        /// Test to see if the manager is running and 
        /// capable of procesing jobs.
        /// </summary>
        /// <returns></returns>
        public bool CanManageJobs()
        {
            //Worker thread is running 
            if (m_bInitialized && m_bWorkerThreadOk)
            {
                // Reads Status rather than m_eStatus, so the AddingJobs state of a running
                // ManageJob counts as able to manage jobs.
                NmsJobManagerStatus eStatus = this.Status;
                switch (eStatus)
                {
                    // The worker sets Error or Exited when it stops; Unspecified is refused as
                    // well.
                    case NmsJobManagerStatus.Unspecified:
                    case NmsJobManagerStatus.Error:
                    case NmsJobManagerStatus.Exited:
                        {
                            //Manager is in the process of terminating, don't allow addition of jobs
                            return false;
                        }
                    default:
                        {
                            return true;
                        }
                }
            }
            return false;
        }

        /// <summary>
        /// Stores a caller's jobs and wakes the worker; it does not run them. The request number
        /// and the database ID are written back into each item, so the caller's list matches what
        /// was stored. The first three checks only log and return, while a null list throws
        /// ArgumentNullException.
        /// </summary>
        public void ManageJob(ref List<ICacheable> cacheableList)
        {
            //Check that we are able to service the request
            if (!m_bInitialized)
            {
                DragonLog.Log(string.Format("ManageJob - Error: NMS Job Manager is not initialized.   Unable to process job"));
                return;
            }

            if (m_DbMutex == null)
            {
                DragonLog.Log(string.Format("ManageJob - Error: m_DbMutex is NULL.   Unable to process job"));
                return;
            }

            if (m_JobDelegates == null || m_JobDelegates.Count == 0)
            {
                DragonLog.Log(string.Format("ManageJob - Error: No job delegates available.   Unable to process job"));
                return;
            }

            if (cacheableList == null)
            {
                DragonLog.Log("ManageJob - Error: cache list is NULL");
                throw new ArgumentNullException();
            }
            //Add jobs to the database
            try
            {
                // Progress starts at 0 and rises with each row; the finally block sets it back to
                // 100 on both success and failure.
                m_nJobCachingProgress = 0;

                // -1 means no request number has been taken yet. The first batch fills it and the
                // later batches of this call reuse it, so the whole list becomes one request for
                // the worker.
                long nRequestNumber = -1;

                int jobsCachedCount = 0;

                // Each pass stores up to 250 jobs in its own transaction and takes the mutex
                // again, so the worker can read between batches and may see the rows already
                // committed before the rest arrive. Example: 600 jobs take three passes of 250,
                // 250 and 100. If the third pass fails, the first 500 stay committed and the
                // exception is rethrown.
                while (jobsCachedCount < cacheableList.Count)
                {
                    using (AutoReleaseMutex rm = new AutoReleaseMutex(m_DbMutex))
                    {
                        m_bJobCachingInProgress = true;

                        // Waits for the shared database mutex with a 10-second limit (100,000,000
                        // ticks).
                        rm.Wait(new TimeSpan(n10SecondsInTicks));

                        using (var m_dbConnection = new SQLiteConnection(m_strDbConnectionString))
                        {
                            m_dbConnection.Open();

                            SQLiteCommand cmd = null;

                            cmd = m_dbConnection.CreateCommand();
                            // The request_number table only hands out numbers. Inserting an empty
                            // row makes its AUTOINCREMENT key produce a fresh value, which is read
                            // back through LastInsertRowId. A row is inserted on every pass, but
                            // only the first pass's value is kept.
                            cmd.CommandText = "INSERT INTO request_number (column_not_used) VALUES (NULL)";
                            cmd.ExecuteNonQuery();

                            if (nRequestNumber == -1)
                            {
                                nRequestNumber = Convert.ToInt64(m_dbConnection.LastInsertRowId);
                            }

                            SQLiteTransaction trans = null;
                            try
                            {
                                trans = m_dbConnection.BeginTransaction();

                                //Limit the # of items per transaction so the job manager has a chance to get in and process jobs instead of blocking
                                for (int jobIndex = 0; (jobsCachedCount < cacheableList.Count) && (jobIndex < 250); jobsCachedCount++, jobIndex++)
                                {
                                    // Every job in the list gets the same request number, and
                                    // GetJobsForNextRequest groups rows by that number.
                                    cacheableList[jobsCachedCount].RequestNumber = nRequestNumber;

                                    cmd = m_dbConnection.CreateCommand();
                                    // Passing null for id lets the INTEGER PRIMARY KEY
                                    // AUTOINCREMENT column assign the next ID.
                                    cmd.CommandText = "INSERT INTO jobs(id, type, request_number, data) VALUES(null, @type, @request_number, @some_data)";
                                    cmd.Parameters.Add("@type", System.Data.DbType.Int32).Value = cacheableList[jobsCachedCount].JobType;
                                    cmd.Parameters.Add("@request_number", System.Data.DbType.Int64).Value = cacheableList[jobsCachedCount].RequestNumber;
                                    cmd.Parameters.Add("@some_data", System.Data.DbType.Binary).Value = cacheableList[jobsCachedCount].Bytes;
                                    cmd.ExecuteNonQuery();
                                    cmd = null;

                                    // The new ID is stored on the item so that DeleteCachedJobs
                                    // can later remove exactly this row.
                                    cacheableList[jobsCachedCount].ID = Convert.ToInt64(m_dbConnection.LastInsertRowId);

                                    // Computed from the index before it is incremented. With 1000
                                    // jobs, the last row gives 100 * 999 / 1000 = 99; the value
                                    // reaches 100 only in the finally block.
                                    m_nJobCachingProgress = 100 * jobsCachedCount / cacheableList.Count;
                                }

                                trans.Commit();
                            }
                            catch (SQLiteException ex)
                            {
                                // Rolling back undoes only this batch; the batches before it were
                                // already committed.
                                trans.Rollback();
                                throw ex;
                            }

                            //Close connection
                            if (m_dbConnection != null && m_dbConnection.State != System.Data.ConnectionState.Closed)
                            {
                                m_dbConnection.Close();
                            }

                        }
                    }
                }

                //Signal worker thread that a job was added
                m_JobAddedEvent.Set();
            }
            catch (Exception ex)
            {
                // Logged and rethrown to the caller, and the worker is not woken. Rows committed
                // before the failure remain and are read the next time the worker wakes.
                DragonLog.Log(string.Format("ManageJob - Caught exception! {0}", ex.ToString()));
                throw;
            }
            finally
            {
                // Cleared on every exit path, so Status stops reporting AddingJobs.
                m_bJobCachingInProgress = false;

                m_nJobCachingProgress = 100;
            }
        }

        /// <summary>
        /// Starts the worker and blocks until it reports whether the database is ready. WaitOne has
        /// no time-out here, which is why the worker sets m_ThreadInitCompleteEvent on every path.
        /// If the manager is already initialized it does nothing and returns true; exceptions are
        /// logged and returned as false.
        /// </summary>
        public bool Initialize()
        {
            try
            {
                if (!m_bInitialized)
                {
                    DragonLog.Log(string.Format("Initializing NMS Job Manager..."));

                    // The mutex name is built from the current UTC time as text. Passing false
                    // means the creating thread does not take ownership.
                    string strMutexName = string.Format("DbMutex {0}", DateTime.UtcNow.ToString());

                    m_DbMutex = new Mutex(false, strMutexName);

                    m_ExitEvent = new ManualResetEvent(false);
                    m_JobAddedEvent = new AutoResetEvent(false);
                    m_ThreadInitCompleteEvent = new AutoResetEvent(false);

                    //Launch the job worker thread
                    m_WorkerThread = new System.Threading.Thread(this.WorkerThreadFunc);
                    m_WorkerThread.Start();

                    // The status check catches a failed or throwing SetupCacheDatabase, because
                    // the worker sets Error before it signals.
                    bool bWorkerThreadInitOk = m_ThreadInitCompleteEvent.WaitOne();
                    if (bWorkerThreadInitOk && m_eStatus != NmsJobManagerStatus.Error && m_eStatus != NmsJobManagerStatus.Exited)
                    {
                        DragonLog.Log("NMS Job Manager - Initialized");
                        m_bInitialized = true;
                    }
                    else
                    {
                        DragonLog.Log("NMS Job Manager - Initialize() - Error: Worker thread startup failed");

                        // Besides stopping the thread, this also clears the connection string and
                        // any handlers already registered.
                        Uninitialize();
                    }
                }
            }
            catch (Exception ex)
            {
                DragonLog.Log(string.Format("NMS Job Manager - Initialize() - Error: Caught exception: {0}", ex.Message));
            }

            return m_bInitialized;
        }

        /// <summary>
        /// Set once: the first non-empty value fixes the folder and builds the connection string. A
        /// different later value is logged and ignored, and the same value is accepted silently.
        /// Uninitialize empties the connection string, which lets a new value be set.
        /// </summary>
        public string UserCacheRoot
        {
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    DragonLog.Log("UserCacheRoot Initialize - Error: Input path is not valid");

                    // Null or empty throws even when a path is already set.
                    throw new ArgumentException();
                }

                if (string.IsNullOrEmpty(m_strDbConnectionString))
                {
                    m_strDbCacheRoot = value;

                    m_strDbCacheFullPath = Path.Combine(value, "NmsJobCache.db");

                    // FailIfMissing=False lets System.Data.SQLite create the file on first open,
                    // so a missing file is not an error. A missing folder is an error, and
                    // SetupCacheDatabase checks for it.
                    m_strDbConnectionString = string.Format("Data Source={0};FailIfMissing=False;", m_strDbCacheFullPath);
                }
                else
                {
                    if (!string.Equals(m_strDbCacheRoot, value))
                    {
                        DragonLog.Log(string.Format("UserCacheRoot Initialize - Error: Path is already set ('{0}').  Unable to set new path: '{1}'.", m_strDbCacheRoot, value));
                    }
                }
            }
        } //UserCacheRoot property

        /// <summary>
        /// Stops the worker and returns the manager to its unconfigured state. The exit event is
        /// set first so that DoJobs leaves its wait. The thread then gets 10 seconds to finish
        /// before it is aborted. All exceptions are logged and not rethrown.
        /// </summary>
        public void Uninitialize()
        {
            try
            {
                if (m_ExitEvent != null)
                {
                    m_ExitEvent.Set();

                    if (m_WorkerThread != null)
                    {
                        if (m_WorkerThread.ThreadState != System.Threading.ThreadState.Stopped)
                        {
                            const int n10Seconds = 10000;

                            // Join returns false if the thread is still running after 10,000 ms,
                            // and that leads to Thread.Abort.
                            if (m_WorkerThread.Join(n10Seconds))
                            {
                                DragonLog.Log("NMS Job Manager - Uninitialized - Job thread exited");
                            }
                            else
                            {
                                m_WorkerThread.Abort();
                                DragonLog.Log(string.Format("NMS Job Manager - Uninitialize() - Ordered job thread to abort. Thread state = {0}", m_WorkerThread.ThreadState));
                            }
                        }

                        m_WorkerThread = null;
                    }

                    m_ExitEvent.Close();
                    m_ExitEvent = null;
                }

                if (m_ThreadInitCompleteEvent != null)
                {
                    m_ThreadInitCompleteEvent.Close();
                    m_ThreadInitCompleteEvent = null;
                }

                if (m_DbMutex != null)
                {
                    m_DbMutex.Close();
                    m_DbMutex = null;
                }
                // With the path fields cleared, the next start needs UserCacheRoot set again.
                m_strDbCacheRoot = "";
                m_strDbCacheFullPath = "";
                m_strDbConnectionString = "";

                // Handlers are dropped here as well, so after a direct call they must be
                // registered again.
                if (m_JobDelegates != null)
                {
                    m_JobDelegates.Clear();
                    m_JobDelegates = null;
                }

                if (m_JobAddedEvent != null)
                {
                    m_JobAddedEvent.Close();
                    m_JobAddedEvent = null;
                }

                m_bInitialized = false;
            }
            catch (Exception e)
            {
                DragonLog.Log(string.Format("NMS Job Manager - Uninitialize() - Error: Caught exception! {0}", e.ToString()));
            }
        }
        /// <summary>
        /// Builds one job from the current row: id and request number as longs, type as a JobType,
        /// and the data blob copied into a MemoryStream. An unsupported type throws
        /// NotSupportedException, which is not a SQLiteException, so it ends DoJobs through its
        /// outer catch.
        /// </summary>
        private ICacheable GetCachedObject(SQLiteDataReader reader)
        {

            int indx;
            indx = reader.GetOrdinal("id");
            long lId = Convert.ToInt64(reader.GetValue(indx));

            indx = reader.GetOrdinal(cstrRequestNumberName);
            long lReusestNumber = Convert.ToInt64(reader.GetValue(indx));

            JobType eJobType = JobType.Unspecified;
            if (Enum.IsDefined(typeof(JobType), reader.GetOrdinal("type")) == true)
            {
                object oVal = reader.GetValue(reader.GetOrdinal("type"));
                eJobType = (JobType)Convert.ToInt32(oVal);
            }
            else
            {
                DragonLog.Log(string.Format("GetCachedObject - Object type {0} is not supported", reader.GetOrdinal("type")));
                throw new NotSupportedException();
            }

            indx = reader.GetOrdinal("data");
            // Chunked read: GetBytes returns the number of bytes it copied starting at dataIndex,
            // and 0 at the end. Example: a 5000-byte blob reads 2048, then 2048, then 904, then 0.
            byte[] someBytes = new byte[2048];
            long nBytesRead;
            long dataIndex = 0;
            using (MemoryStream ms = new MemoryStream())
            {
                if (ms != null)
                {
                    while ((nBytesRead = reader.GetBytes(indx, dataIndex, someBytes, 0, someBytes.Length)) > 0)
                    {
                        ms.Write(someBytes, 0, (int)nBytesRead);

                        dataIndex += nBytesRead;
                    }
                }

                // ToArray copies the written bytes, so the result stays valid after the stream is
                // disposed.
                return new CacheableImpl(eJobType, lId, lReusestNumber, ms.ToArray());
            }
        }


        /// <summary>
        /// Removes cached jobs from the database
        /// </summary>
        /// <param name="jobs">The jobs to remove</param>
        /// <param name="nLastIdToRemove">ID of the last job to remove, or -1 to remove all jobs</param>
        private void DeleteCachedJobs(List<ICacheable> jobs, long nLastIdToRemove = -1)
        {
            // The number of deletes per transaction, as the loop below uses it: 250.
            const int n250Jobs = 250;

            //Delete jobs from the database
            int jobTimerIdx = 0;
            bool bHaveRemovedCompletedJobs = false;
            // The flag ends the outer loop once the stopping ID has been deleted; otherwise
            // jobTimerIdx ends it when the list is used up.
            while ((jobTimerIdx < jobs.Count) && (bHaveRemovedCompletedJobs == false))
            {
                using (AutoReleaseMutex m = new AutoReleaseMutex(m_DbMutex))
                {
                    //Wait for access to shared resource to become available. 
                    //Time-out after 100 ms and try again
                    m.Wait(new TimeSpan(n10SecondsInTicks));

                    using (var m_dbConnection = new SQLiteConnection(m_strDbConnectionString))
                    {
                        m_dbConnection.Open();

                        SQLiteTransaction trans = null;
                        try
                        {
                            trans = m_dbConnection.BeginTransaction();

                            // The post-decrement counts from 250 down to 1 and stops before going
                            // past 0, so each transaction holds at most 250 deletes.
                            for (int jobCountPerTransactionIdx = n250Jobs; (jobTimerIdx < jobs.Count) && (jobCountPerTransactionIdx-- > 0); jobTimerIdx++)
                            {
                                ICacheable cacheable = jobs[jobTimerIdx];
                                long id = cacheable.ID;
                                SQLiteCommand j = m_dbConnection.CreateCommand();
                                j.CommandText = "DELETE FROM jobs WHERE id = @id";
                                j.Parameters.Add("@id", System.Data.DbType.Int64).Value = id;
                                j.ExecuteNonQuery();

                                if(nLastIdToRemove != -1)
                                {
                                    if(nLastIdToRemove == id)
                                    {
                                        bHaveRemovedCompletedJobs = true;
                                        // break skips the index increment, but the flag ends the
                                        // outer loop, and the commit below still applies the
                                        // deletes done so far.
                                        break;
                                    }
                                }

                            }

                            trans.Commit();
                        }
                        catch (SQLiteException ex)
                        {
                            // A failure undoes this batch only; the batches already committed stay
                            // deleted.
                            trans.Rollback();
                            throw ex;
                        }

                        //Close connection
                        if (m_dbConnection != null && m_dbConnection.State != System.Data.ConnectionState.Closed)
                        {
                            m_dbConnection.Close();
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Fills jobs with every row that shares the request number of the first row returned by
        /// the subquery. Without an ORDER BY, SQLite decides which request that is. Rows are
        /// appended to the caller's list, so the list should arrive empty. When bailEvent is
        /// signaled, reading stops and the list may be partial.
        /// </summary>
        private void GetJobsForNextRequest(EventWaitHandle bailEvent, ref List<ICacheable> jobs)
        {
            if (jobs == null)
            {
                throw new System.ArgumentNullException();
            }

            SQLiteCommand dbCmd = null;

            using (AutoReleaseMutex m = new AutoReleaseMutex(m_DbMutex))
            {
                //Wait for access to shared resource to become available. 
                //Time-out after 100 ms and try again
                m.Wait(new TimeSpan(n10SecondsInTicks));

                using (var dbConn = new SQLiteConnection(m_strDbConnectionString))
                {
                    dbConn.Open();

                    dbCmd = dbConn.CreateCommand();

                    dbCmd.CommandText = string.Format("select * from jobs where request_number in (select request_number from jobs limit 1)");

                    //Open reader
                    using (SQLiteDataReader r = dbCmd.ExecuteReader())
                    {
                        long nCntObjectsReadFromDb = 0;

                        while (r.Read() == true)
                        {
                            //Bail out of reading the remaining db entries if an exit is pending
                            if(bailEvent != null)
                            {
                                // WaitOne(0) only tests the event and does not block.
                                if(bailEvent.WaitOne(0))
                                {
                                    break;
                                }
                            }

                            ICacheable job = GetCachedObject(r);

                            jobs.Add(job);
                            nCntObjectsReadFromDb++;
                        }

                        r.Close();
                    }

                    if (dbConn != null && dbConn.State != System.Data.ConnectionState.Closed)
                    {
                        dbConn.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Thread entry point. It prepares the database, signals Initialize on every path, and on
        /// success runs DoJobs until exit. Only an exception leaves Error as the final status;
        /// every other path ends as Exited.
        /// </summary>
        private void WorkerThreadFunc()
        {
            try
            {
                DragonLog.Log("Job thread - Starting");

                m_bWorkerThreadOk = SetupCacheDatabase();

                if (m_bWorkerThreadOk == true)
                {
                    m_eStatus = NmsJobManagerStatus.Idle;

                    // Signaled before DoJobs starts, so Initialize can return while the loop runs.
                    m_ThreadInitCompleteEvent.Set();

                    //Process any existing jobs then wait on signals
                    DoJobs();
                }
                else
                {
                    m_eStatus = NmsJobManagerStatus.Error;

                    //Signal the wait event so the main thread can proceed
                    m_ThreadInitCompleteEvent.Set();

                    DragonLog.Log("Job thread - Warning: Skipping job processing because m_bWorkerThreadOk result from SetupCacheDatabase() is false");
                }
            }
            catch (Exception ex)
            {
                // Exceptions that reach here come from SetupCacheDatabase, since DoJobs catches
                // its own. The event is still set so that Initialize does not wait forever.
                DragonLog.Log(string.Format("Job thread - Terminating exception occurred: {0}", ex.ToString()));

                m_eStatus = NmsJobManagerStatus.Error;

                m_bWorkerThreadOk = false;

                //Signal the wait event so the main thread can proceed
                m_ThreadInitCompleteEvent.Set();

                return;
            }

            // Every path that does not throw ends here, including the setup-failure branch, so an
            // Error set there or in DoJobs becomes Exited. Initialize rejects both values.
            m_eStatus = NmsJobManagerStatus.Exited;

            DragonLog.Log("Job thread - Exited");
        }

        /// <summary>
        /// Disconnected means the service manager has no authentication service; DoJobs then waits
        /// without a time-out for a new job or exit.
        /// </summary>
        private bool IsInDisconnectedMode()
        {
            return !NmsSvcMgr.Instance.HasAuthenticationSvc();
        }

        /// <summary>
        /// Main loop of the worker. It waits for exit, a new job or the retry time-out, and keeps
        /// one request's jobs in memory across retries. It hands the jobs to the handler for their
        /// type under m_QSync, deletes the finished rows, and sets the next wait: 0 to go on at
        /// once, -1 to wait for a signal, or a growing delay. SQLite errors are counted, and a
        /// corrupt database is rebuilt once.
        /// </summary>
        private void DoJobs()
        {
            try
            {
                DragonLog.Log("Job thread - Ready");

                // 0 makes the first WaitAny return immediately, so jobs left in the database from
                // before a restart are handled at start. -1 means Timeout.Infinite.
                int retryWaitTimeInMs = 0;

                // Only chooses between the "Attempting" and "Re-Attempting" log messages.
                bool bPreviousRequestFullyCompleted = true;

                List<ICacheable> cacheableList = null;

                // The order matters: WaitAny returns the lowest index among signaled handles, so
                // exit (0) wins over a new job (1).
                WaitHandle[] waitHandles = { m_ExitEvent, m_JobAddedEvent };

                // Incremented on each SQLiteException and reset after a rebuild or a completed
                // request.
                int consecutiveCacheErrorCnt = 0;

                const int n10MaxCacheErrorsAllowed = 10;

                bool bAlreadyTriedToRebuildCache = false;

                Stopwatch requestStopwatch = null;

                // The last request number handed to a handler, or -1 after the queue empties; used
                // to count the distinct requests in a run.
                long n64PrevRequestNum = -1;
                Stopwatch elapsedStopwatch = new Stopwatch();

                // Starts at 1 and grows when a handler gets a request number different from the
                // previous one. It is logged and reset when the queue empties.
                long jobsCompletedInRequest = 1;

                while (true)
                {
                    // A non-zero wait means the loop is about to pause, so the status shows Idle;
                    // with 0 it keeps its last value.
                    if (retryWaitTimeInMs != 0)
                    {
                        this.m_eStatus = NmsJobManagerStatus.Idle;
                    }

                    //Wait for anything to occur (new job added, retry attempt, or exit trigger event)
                    int whatsHappening = WaitHandle.WaitAny(waitHandles, retryWaitTimeInMs);

                    //Have to exit
                    if (whatsHappening == 0)
                    {
                        // On exit, any jobs still pending stay in the database for the next start.
                        break;
                    }

                    this.m_eStatus = NmsJobManagerStatus.ProcessingJobs;

                    //New job added or time to retry processing jobs
                    try
                    {
                        if (this.IsInDisconnectedMode())
                        {
                            // The jobs stay in the database and the in-memory list is kept; only a
                            // new job or exit wakes the loop.
                            retryWaitTimeInMs = -1;
                            continue;
                        }

                        if (m_JobDelegates.Count <= 0)
                        {
                            retryWaitTimeInMs = 1000;
                            continue;
                        }

                        //Do we need to read jobs from file?
                        if ((cacheableList == null) || (cacheableList.Count <= 0))
                        {
                            // A list is read only when none is held, so after a failed attempt the
                            // same list is offered again without rereading.
                            cacheableList = new List<ICacheable>();

                           GetJobsForNextRequest(m_ExitEvent, ref cacheableList);

                            //Bail out if an exit is pending
                            if (m_ExitEvent.WaitOne(0) == true)
                            {
                                DragonLog.Log("Job thread - Halting after exit order.");
                                // continue returns to WaitAny, which sees the exit event still set
                                // and leaves the loop.
                                continue;
                            }
                        }

                        //No jobs?
                        if (cacheableList.Count <= 0)
                        {
                            // A summary is logged only when more than one request was handled
                            // since the queue was last empty.
                            if (jobsCompletedInRequest > 1)
                            {
                                string strElapsedTime = "<NA>";
                                if (elapsedStopwatch != null)
                                {
                                    strElapsedTime = NmsSvcMgr.GetElapsedTimeString(elapsedStopwatch);
                                }

                                DragonLog.Log(string.Format("Job thread - Completed {0} jobs. Elapsed time: {1}", jobsCompletedInRequest, strElapsedTime));
                            }

                            jobsCompletedInRequest = 1;
                            n64PrevRequestNum = -1;

                            // Reset stops and zeroes the stopwatch, so the next handler call
                            // starts timing a new run.
                            elapsedStopwatch.Reset();

                            //Wait for something to happen (bail or new jobs added)
                            retryWaitTimeInMs = -1;
                            continue;
                        }

                        //Try to fulfill jobs until the call succeeds
                        long nCurrentRequestNumber = cacheableList[0].RequestNumber;
                        // The first job's request number and type stand for the whole list, and
                        // the handler for that type receives every job in it.
                        JobType currentJobTtype = cacheableList[0].JobType;
                        JobResult result = JobResult.Unspecified;
                        JobDelegate r;
                        long nLastSuccessfulJobID = -1;
                        long nLastCompletedJobID = -1;

                        // The handler runs while m_QSync is held, so adding or removing handlers
                        // waits until it returns.
                        lock (m_QSync)
                        {
                            r = null;
                            if (m_JobDelegates != null)
                            {
                                m_JobDelegates.TryGetValue(currentJobTtype, out r);
                            }

                            if (r != null)
                            {
                                if (bPreviousRequestFullyCompleted == true)
                                {
                                    DragonLog.Log(string.Format("Job thread - Attempting to fulfill request number {0}. JobType: {1}", nCurrentRequestNumber, Enum.GetName(typeof(JobType), currentJobTtype)));
                                }
                                else
                                {
                                    DragonLog.Log(string.Format("Job thread - Re-Attempting to fulfill request number {0}. JobType: {1}", nCurrentRequestNumber, Enum.GetName(typeof(JobType), currentJobTtype)));
                                }

                                try
                                {
                                    if (elapsedStopwatch.IsRunning == false)
                                    {
                                        elapsedStopwatch.Restart();
                                    }
                                    
                                    // Counts a new request only when the number changes. Retrying
                                    // the same request therefore does not add to the count.
                                    if (n64PrevRequestNum != -1 && n64PrevRequestNum != nCurrentRequestNumber)
                                    {
                                        jobsCompletedInRequest++;
                                    }

                                    n64PrevRequestNum = nCurrentRequestNumber;

                                    // Times this handler call alone; it is reported as Duration
                                    // after the rows are deleted.
                                    requestStopwatch = Stopwatch.StartNew();

                                    // If the handler throws, result stays Unspecified and is
                                    // handled below as a failure with backoff.
                                    result = r(cacheableList, out nLastSuccessfulJobID);
                                }
                                catch(Exception e)
                                {
                                    DragonLog.Log(string.Format("Job thread - Error: Exception while fulfilling job with request number {0}: {1}", nCurrentRequestNumber, e.ToString()));
                                }

                                //Handle result of jobs processing
                                if (result == JobResult.Succeeded)
                                {
                                    bPreviousRequestFullyCompleted = true;

                                    // 0 makes the next WaitAny return at once, so the next request
                                    // is read straight away.
                                    retryWaitTimeInMs = 0;

                                    long nLastJobIDInList = cacheableList[cacheableList.Count - 1].ID;

                                    // A mismatch is only logged: nLastCompletedJobID stays -1, and
                                    // the Succeeded path below deletes the whole list anyway.
                                    if(nLastSuccessfulJobID != nLastJobIDInList)
                                    {
                                        DragonLog.Log(string.Format("Job thread - Warning.  Job result is 'Succeeded' but LastCompletedID ({0}) does not match ID of last job in list ({1}). Assuming completion of all jobs in the list.", nLastSuccessfulJobID, nLastJobIDInList));

                                        nLastCompletedJobID = -1;
                                    }
                                }
                                else if (result == JobResult.Partial)
                                {
                                    bPreviousRequestFullyCompleted = true;

                                    // The handler's last finished ID decides where deletion stops;
                                    // a value of -1 here deletes the whole list.
                                    nLastCompletedJobID = nLastSuccessfulJobID;

                                    // Backoff adds one minute while the wait is below 10 minutes.
                                    // From 0 it goes 60,000, 120,000 and so on up to 600,000 ms,
                                    // then stays there. From 1,000, after an unknown-type wait, it
                                    // goes 61,000 up to 601,000.
                                    if (retryWaitTimeInMs < 600000)//10 minute max retry attempt
                                    {
                                        retryWaitTimeInMs += 1000 * 60;
                                    }
                                }
                                else
                                {
                                    if (result == JobResult.NotAuthorized)
                                    {
                                        // NotAuthorized drops the in-memory list but leaves the
                                        // rows in the database. The loop then waits for a new job
                                        // or exit and rereads the rows.
                                        cacheableList.Clear();
                                        cacheableList = null;

                                        retryWaitTimeInMs = -1;
                                    }
                                    else if (retryWaitTimeInMs < 600000)//10 minute max retry attempt
                                    {
                                        retryWaitTimeInMs += 1000 * 60;
                                    }

                                    bPreviousRequestFullyCompleted = false;

                                    // Nothing is deleted on failure; the same list is offered
                                    // again after the wait.
                                    continue;
                                }
                            }
                            else
                            {
                                //Try to fulfill the unknown/un-supported request later
                                retryWaitTimeInMs = 1000;

                                // With no handler for this type, the list is kept and tried again
                                // every second; this also replaces any longer backoff.
                                continue;
                            }
                        }


                        // Only Succeeded and Partial reach this point; every other result
                        // continued above.
                        if (result == JobResult.Succeeded)
                        {
                            DragonLog.Log(string.Format("Job thread - Request succeeded.  Removing fulfilled job(s) from the cache."));
                            //Remove all (successful) jobs from database
                            DeleteCachedJobs(cacheableList);
                        }
                        else
                        {
                            DragonLog.Log(string.Format("Job thread - Request partially succeeded.  Removing completed job(s) from the cache."));
                            
                            // Deletes in list order up to and including nLastCompletedJobID. The
                            // remaining rows stay in the database and are read again as the same
                            // request after the backoff wait.
                            DeleteCachedJobs(cacheableList, nLastCompletedJobID);
                        }

                        // The list is dropped after deleting, so the next pass rereads from the
                        // database and a Partial request resumes from its remaining rows.
                        cacheableList.Clear();
                        cacheableList = null;

                        string strOpDuration = "<NA>";
                        if (requestStopwatch != null)
                        {
                            requestStopwatch.Stop();
                            strOpDuration = NmsSvcMgr.GetElapsedTimeString(requestStopwatch);
                        }

                        string strTotalTime = "<NA>";
                        if (elapsedStopwatch != null)
                        {
                            strTotalTime = NmsSvcMgr.GetElapsedTimeString(elapsedStopwatch);
                        }

                        

                        DragonLog.Log(string.Format("Job thread - Completed request number {0}. JobType: {1}.  (Duration: {2})  (Job: {3}, Elapsed: {4})", nCurrentRequestNumber, Enum.GetName(typeof(JobType), currentJobTtype), strOpDuration, jobsCompletedInRequest, strTotalTime));

                        consecutiveCacheErrorCnt = 0;
                    }
                    catch (SQLiteException ex)
                    {
                        consecutiveCacheErrorCnt++;

                        SQLiteErrorCode eSqlErrorCode = (SQLiteErrorCode)ex.ErrorCode;
                        DragonLog.Log(string.Format("Job thread::DoJobs() - Error: Job execution failed due to following exception: {0}, ErrorCode: {1} ({2})", ex.ToString(), eSqlErrorCode, (int)eSqlErrorCode));

                        // Ten counted SQLite errors end the loop; the thread then exits and Status
                        // shows Exited.
                        if (consecutiveCacheErrorCnt >= n10MaxCacheErrorsAllowed)
                        {
                            DragonLog.Log(string.Format("Job thread::DoJobs() - Warning: Terminating job processing due to too many database errors."));

                            break;
                        }

                        // Only a corrupt-database code leads to a rebuild; other errors just wait
                        // a minute.
                        bool bErrorRequiredCacheDatabaseRebuild = ErrorRequiresDatabaseRebuild(eSqlErrorCode);
                        if (bErrorRequiredCacheDatabaseRebuild == true)
                        {
                            if (bAlreadyTriedToRebuildCache == false)
                            {
                                DragonLog.Log(string.Format("Job thread::DoJobs() - Warning: Will attempt to recreate cache db due to previous error: {0}, ErrorCode: {1} ({2})", ex.Message, eSqlErrorCode, (int)eSqlErrorCode));

                                // The rebuild drops and recreates every table, so all queued rows
                                // are lost; any in-memory list is kept for the next attempt.
                                RecreateCacheDatabase();

                                bAlreadyTriedToRebuildCache = true;
                                consecutiveCacheErrorCnt = 0;
                            }
                            else
                            {
                                // A second corrupt-database error after a rebuild ends job
                                // processing instead of rebuilding again.
                                DragonLog.Log(string.Format("Job thread::DoJobs() - Warning: Terminating job processing.  Errors still occurring after database was rebuilt."));

                                break;//bail out
                            }
                        }

                        // Every SQLite error that does not end the loop is followed by a
                        // one-minute wait, and any list held stays in memory.
                        retryWaitTimeInMs = 1000 * 60;//1 minute

                    }

                } //while(true)
            }
            catch (Exception ex2)
            {
                // Exceptions that are not SQLiteException end the loop here; WorkerThreadFunc then
                // sets Exited.
                this.m_eStatus = NmsJobManagerStatus.Error;

                DragonLog.Log(string.Format("Job thread - Error: Terminating exception occurred while processing jobs: {0}", ex2.ToString()));
            }


        } //DoJobs

        /// <summary>
        /// Only SQLiteErrorCode.Corrupt counts as needing a rebuild; every other code returns
        /// false.
        /// </summary>
        private bool ErrorRequiresDatabaseRebuild(SQLiteErrorCode errorCode)
        {
            SQLiteErrorCode eSqlErrorCode = errorCode;
            switch (eSqlErrorCode)
            {
                case SQLiteErrorCode.Corrupt:
                    {
                        return true;
                    }
                default:
                    {
                        return false;
                    }
            }

        }

        /// <summary>
        /// Drops the three tables, creates them empty and records one schema_version row, all under
        /// the shared mutex. It is called from SetupCacheDatabase when the table count is wrong,
        /// and from DoJobs after a corrupt-database error.
        /// </summary>
        private void RecreateCacheDatabase()
        {
            DragonLog.Log(string.Format("Job thread - Recreating cache"));

            SQLiteCommand dbCmd = null;

            using (AutoReleaseMutex m = new AutoReleaseMutex(m_DbMutex))
            {
                //Wait for access to shared resource to become available. 
                //Time-out after 100 ms and try again
                m.Wait(new TimeSpan(n10SecondsInTicks));

                using (var dbConn = new SQLiteConnection(m_strDbConnectionString))
                {
                    dbConn.Open();

                    DragonLog.Log("Dropping tables");

                    dbCmd = null;
                    dbCmd = dbConn.CreateCommand();
                    dbCmd.CommandText = string.Format("DROP TABLE IF EXISTS {0}", cstrRequestNumberName);
                    dbCmd.ExecuteNonQuery();

                    dbCmd = null;
                    dbCmd = dbConn.CreateCommand();
                    dbCmd.CommandText = string.Format("DROP TABLE IF EXISTS {0}", cstrJobsName);
                    dbCmd.ExecuteNonQuery();

                    dbCmd = null;
                    dbCmd = dbConn.CreateCommand();
                    dbCmd.CommandText = string.Format("DROP TABLE IF EXISTS {0}", cstrSchemaVersionName);
                    dbCmd.ExecuteNonQuery();

                    DragonLog.Log("Creating tables");

                    dbCmd = null;
                    dbCmd = dbConn.CreateCommand();
                    // AUTOINCREMENT stops SQLite from reusing the keys of deleted rows, so request
                    // numbers and job IDs keep rising while the table exists.
                    dbCmd.CommandText = string.Format("CREATE TABLE {0} (number INTEGER PRIMARY KEY AUTOINCREMENT, column_not_used TEXT)", cstrRequestNumberName);
                    dbCmd.ExecuteNonQuery();

                    dbCmd = null;
                    dbCmd = dbConn.CreateCommand();
                    dbCmd.CommandText = string.Format("CREATE TABLE {0} (id INTEGER PRIMARY KEY AUTOINCREMENT, type INTEGER, request_number INTEGER, data BLOB)", cstrJobsName);
                    dbCmd.ExecuteNonQuery();

                    dbCmd = null;
                    dbCmd = dbConn.CreateCommand();
                    dbCmd.CommandText = string.Format("CREATE TABLE {0} (id INTEGER PRIMARY KEY AUTOINCREMENT, major_release_number TEXT(2) NOT NULL, minor_release_number TEXT(2) NOT NULL, point_release_number TEXT(4) NOT NULL, script_name TEXT(50) NOT NULL, date_applied DATETIME default current_timestamp)", cstrSchemaVersionName);
                    dbCmd.ExecuteNonQuery();

                    DragonLog.Log("Recording schema version");

                    dbCmd = null;
                    dbCmd = dbConn.CreateCommand();
                    // The version values are fixed text written once per rebuild; nothing shown
                    // here reads them back.
                    dbCmd.CommandText = string.Format("INSERT INTO {0} (major_release_number,minor_release_number,point_release_number,script_name) VALUES ('01','00','0000','initial install')", cstrSchemaVersionName);
                    dbCmd.ExecuteNonQuery();

                    if (dbConn != null && dbConn.State != System.Data.ConnectionState.Closed)
                    {
                        dbConn.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Checks the configured folder, opens or creates the file, and counts how many of the
        /// three expected tables exist; any count other than 3 rebuilds all of them. Returns true
        /// once the count query has run. A missing path or folder returns false, and open or query
        /// errors are rethrown to WorkerThreadFunc. Example: a new file gives 0 and is rebuilt; a
        /// file holding only jobs gives 1, so jobs is dropped and recreated empty.
        /// </summary>
        public bool SetupCacheDatabase()
        {
            bool bDatabaseInitialized = false;

            //Check required file roots
            long n64SchemaTableCount = 0;
            bool bDatabaseConfigRootExists = false;
            const int n3Tables = 3;


            bool bConnectionStringIsValid = string.IsNullOrEmpty(m_strDbConnectionString) == false;
            if (bConnectionStringIsValid == false)
            {
                DragonLog.Log("Job thread - SetupCacheDatabase() - Error: DB connection string is not set.");
            }

            if (string.IsNullOrEmpty(m_strDbCacheRoot))
            {
                DragonLog.Log("Job thread - SetupCacheDatabase() - Error: DB Cache path is not set.");
            }
            else
            {
                if (bConnectionStringIsValid == true)
                {
                    bDatabaseConfigRootExists = System.IO.Directory.Exists(m_strDbCacheRoot);

                    if (bDatabaseConfigRootExists == false)
                    {
                        DragonLog.Log(string.Format("Job thread - SetupCacheDatabase() - Error: DB Cache root location does not exist.  Unable to setup database.  Root: '{0}'", this.m_strDbCacheRoot));
                    }
                }
            }

            if (bConnectionStringIsValid == true)
            {
                if (bDatabaseConfigRootExists == true)
                {
                    using (AutoReleaseMutex m = new AutoReleaseMutex(m_DbMutex))
                    {
                        SQLiteConnection m_dbConnection = null;

                        SQLiteDataReader r = null;

                        try
                        {
                            m.Wait(new TimeSpan(n10SecondsInTicks));

                            m_dbConnection = new SQLiteConnection(m_strDbConnectionString);

                            bool bDbConnectionOpened = false;

                            try
                            {
                                 /*open database and lock it*/
                                m_dbConnection.Open();
                                bDbConnectionOpened = true;

                                DragonLog.Log(string.Format("Job thread - Database connection opened ('{0}')", this.m_strDbCacheFullPath));
                            }
                            catch (Exception x)
                            {
                                if (bDbConnectionOpened == true)
                                {
                                    bDbConnectionOpened = false;
                                }

                                DragonLog.Log(string.Format("Job thread - SetupCacheDatabase() - Error: Unable to open/create database ('{0}')", x.ToString()));

                                throw x;//Bail
                            }

                            SQLiteCommand dbCmd = m_dbConnection.CreateCommand();

                            // The constant table names are quoted into an IN list for the
                            // sqlite_master query.
                            string strTableNameList = string.Format("'{0}','{1}','{2}'", cstrRequestNumberName, cstrJobsName, cstrSchemaVersionName);

                            dbCmd.CommandText = string.Format("SELECT COUNT(*) FROM sqlite_master WHERE NAME IN ({0});", strTableNameList);
                            r = dbCmd.ExecuteReader();

                            if(r.Read() == true)
                            {
                                n64SchemaTableCount = Convert.ToInt64(r.GetValue(0));
                            }

                            r.Close();

                            //Close connection
                            if (m_dbConnection != null && m_dbConnection.State != System.Data.ConnectionState.Closed)
                            {
                                m_dbConnection.Close();
                            }

                            //Set (worker) thread ready to accept signals
                            bDatabaseInitialized = true;
                        }
                        catch (Exception ex2)
                        {
                            throw ex2;
                        }
                        finally
                        {
                            // Closing again in finally covers the paths where an exception skipped
                            // the earlier closes.
                            if (r != null)
                            {
                                r.Close();
                            }

                            if (m_dbConnection != null && m_dbConnection.State != System.Data.ConnectionState.Closed)
                            {
                                m_dbConnection.Close();
                            }
                        }
                    }

                    // The rebuild takes the mutex itself and is called after the block above has
                    // ended.
                    if (n64SchemaTableCount != n3Tables)
                    {
                        RecreateCacheDatabase();
                    }
                }
            }

            return bDatabaseInitialized;
        }

        /// <summary>
        /// AddingJobs, while ManageJob is writing, takes precedence over the worker's own status.
        /// </summary>
        public NmsJobManagerStatus Status
        {
            get
            {
                if (m_bJobCachingInProgress)
                {
                    return NmsJobManagerStatus.AddingJobs;
                }

                return this.m_eStatus;
            }
        }

        /// <summary>
        /// Read without a lock. ManageJob sets it from 0 to 99 during a call, and it is 100
        /// otherwise.
        /// </summary>
        public int CachingProgress
        {
            get
            {
                return this.m_nJobCachingProgress;
            }
        }

        /// <summary>
        /// Table names used by the schema check and the rebuild; GetCachedObject also uses
        /// request_number as a column name.
        /// </summary>
        private const string cstrRequestNumberName = "request_number";
        private const string cstrJobsName = "jobs";
        private const string cstrSchemaVersionName = "schema_version";
        /// <summary>
        /// The same -1 that this class uses for "no ID", as in the default of DeleteCachedJobs.
        /// </summary>
        public const int JOB_ID_NOT_SET = -1;
    }
}
