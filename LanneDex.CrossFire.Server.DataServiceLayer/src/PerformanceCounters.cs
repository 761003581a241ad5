using System;
using System.Diagnostics;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    /// <summary>
    /// Defines a type that acts as a container for the performance counter objects created and used in the
    /// Data Service Layer.
    /// </summary>
    internal static class PerformanceCounters
    {
        /// <summary>
        /// String instance used for the Category Name.
        /// </summary>
        private const string _category = "CrossFire: Data Service Layer";

        /// <summary>
        /// String instance used for the Category Descriptive Help.
        /// </summary>
        private const string _categoryHelp = "Monitors The CrossFire Data Service Layer performance.";

        /// <summary>
        /// String instance used for the ObjectCreatedCounter performance counter.
        /// </summary>
        private const string _objectCreated = "objects: # of object created";

        /// <summary>
        /// String instance used for the ObjectCreatedCounter Help.
        /// </summary>
        private const string _objectCreatedHelp = "Number of Data Service Objects created";

        /// <summary>
        /// String instance used for the ObjectUpdatedCounter performance counter.
        /// </summary>
        private const string _objectUpdated = "objects: # of objects updated";

        /// <summary>
        /// String instance used for the ObjectUpdatedCounter Help.
        /// </summary>
        private const string _objectUpdatedHelp = "Number of Data Service Objects updated";

        /// <summary>
        /// String instance used for the ObjectDeletedCounter performance counter.
        /// </summary>
        private const string _objectDeleted = "objects: # of objects deleted";

        /// <summary>
        /// String instance used for the ObjectDeletedCounter performance counter Help.
        /// </summary>
        private const string _objectDeletedHelp = "Number of Data Service Objects deleted";

        /// <summary>
        /// String instance used for the ObjectsInCacheCounter performance counter.
        /// </summary>
        private const string _totalObjectsInCache = "objects: # of objects in cache";

        /// <summary>
        /// String instance used for the ObjectsInCache Help.
        /// </summary>
        private const string _totalObjectsInCacheHelp = "Number of objects currently in the DataServiceObjectCache.";

        /// <summary>
        /// String instance used for the SizeOfCacheInBytesCounter performance counter.
        /// </summary>
        private const string _sizeOfCache = "objects: size in bytes of cache";

        /// <summary>
        /// String instance used for the SizeOfCacheInBytesCounter Help.
        /// </summary>
        private const string _sizeOfCacheHelp = "Total size in bytes of the object cache.";

        /// <summary>
        /// String instance used for the SeekTimeForACacheObject performance counter.
        /// </summary>
        private const string _seekTimeForCache = "Time: Seek time in cache.";

        /// <summary>
        /// String instance used for the SeekTimeForACacheObject Help.
        /// </summary>
        private const string _seekTimeForCacheHelp = "Total seek time in ms searching for object in cache";

        /// <summary>
        /// String instance used for the ObjectsFoundInCache performance counter.
        /// </summary>
        private const string _objectsFoundInCache = "objects: # of objects retrieved from the cache";

        /// <summary>
        /// String instance used for the ObjectsFoundInCache Help.
        /// </summary>
        private const string _objectsFoundInCacheHelp = "Number of objects retrieved from cache.";

        /// <summary>
        /// String instance used for the ObjectsFoundInDataBase performance counter.
        /// </summary>
        private const string _objectsFoundInDataBase = "objects: # of objects retrieved from the database";

        /// <summary>
        /// String instance used for the ObjectsFoundInDataBase Help.
        /// </summary>
        private const string _objectsFoundInDataBaseHelp = "Number of objects retrieved from the database.";

        /// <summary>
        /// String instance used for the TransactionalObjectsFoundInCacheCounter performance counter.
        /// </summary>
        private const string _transactionalObjectsFoundInCache = "objects: # of retrived transactional objects";

        /// <summary>
        /// String instance used for the TransactionalObjectsFoundInCache Help.
        /// </summary>
        private const string _transactionalObjectsFoundInCacheHelp = "Number of transactional objects retrieved from cache.";

        /// <summary>
        /// String instance used for the ActiveTransactionsCounter performance counter.
        /// </summary>
        private const string _totalNonCommittedTransactions = "transactions: # of active non-committed transactions";

        /// <summary>
        /// String instance used for the ActiveTransactionsCounter performance counter Help.
        /// </summary>
        private const string _totalNonCommittedTransactionsHelp = "Number of non-committed active transactions in the system.";

        /// <summary>
        /// String instance used for the NumberOfQueuedAuditsCounter performance counter.
        /// </summary>
        private const string _numberOfQueuedAudits = "Number of queued audits to the CCR.";

        /// <summary>
        /// String instance used for the NumberOfQueuedAuditsCounter performance counter Help.
        /// </summary>
        private const string _numberOfQueuedAuditsHelp = "Number of queued audits to pending in the CCR.";

        /// <summary>
        /// PerformanceCounter instance used to track the total number of objects currently
        /// in the cache.
        /// </summary>
        public static PerformanceCounter TotalObjectsInCache;

        /// <summary>
        /// PerformanceCounter instance used to track the total size of the object cache, in bytes.
        /// </summary>
        public static PerformanceCounter SizeOfCacheInBytes;

        /// <summary>
        /// PerformanceCounter instance used to track the total number of objects found in the database.
        /// </summary>
        public static PerformanceCounter ObjectsFoundInDataBase;

        /// <summary>
        /// PerformanceCounter instance used to track the total number of transactional objects cached.
        /// </summary>
        public static PerformanceCounter TransactionalObjectsFoundInCache;

        /// <summary>
        /// PerformanceCounter instance used to track the total number of objects created in the database.
        /// </summary>
        public static PerformanceCounter ObjectsCreated;

        /// <summary>
        /// PerformanceCounter instance used to track the total number of objects changed in the database.
        /// </summary>
        public static PerformanceCounter ObjectsChanged;

        /// <summary>
        /// PerformanceCounter instance used to track the total number of objects deleted from the database.
        /// </summary>
        public static PerformanceCounter ObjectDeleted;

        /// <summary>
        /// PerformanceCounter instance used to track the total number active non-committed transactions.
        /// </summary>
        public static PerformanceCounter ActiveTransactions;

        /// <summary>
        /// PerformanceCounter instance used to track the total time spent seeking for found objects in the cache.
        /// </summary>
        public static PerformanceCounter SeekTimeFoundObject;

        /// <summary>
        /// PerformanceCounter instance used to track the total time spent seeking for not found objects in the cache.
        /// </summary>
        public static PerformanceCounter SeekTimeNotFoundObject;

        /// <summary>
        /// PerformanceCounter instance used to track the total operations executed found.
        /// </summary>
        public static PerformanceCounter TotalOperationsFound;

        /// <summary>
        /// PerformanceCounter instance used to track the total operations executed not found.
        /// </summary>
        public static PerformanceCounter TotalOperationsNotFound;

        /// <summary>
        /// Static constructor. This will only be invoked once at the most during any application's lifetime.
        /// It will create the respective performance counters required for this component if they don't already exist.
        /// This type of counters live in the machine context where they are defined.
        /// </summary>
        static PerformanceCounters()
        {
            // All setup depends on this shared flag. When it is false, every counter field stays
            // null, so code that writes to a counter must check the same flag first.
            if (Common.PerformanceCounterHelper.Factory.CounterHelperFactory.UsePerformanceCounters)
            {
                // Any failure in creating the category or opening the counters ends up in the
                // catch below, which turns counters off for the whole process. Fields assigned
                // before the failure keep their values.
                try
                {
                    // Check if the category exists, otherwise create it.
                    if (!PerformanceCounterCategory.Exists(_category))
                    {
                        // The category and its counters are created only when the category does
                        // not exist yet. If it already exists with an older set of counters,
                        // nothing is added, so a new counter here is not registered until the
                        // category is removed from the machine. Creating a category on Windows
                        // needs administrative rights, which is a common cause of the catch below.
                        CounterCreationDataCollection counters = new CounterCreationDataCollection();

                        // Add all of the defined performance counters for the Data Service Layer.
                        counters.Add(new CounterCreationData(_objectsFoundInDataBase, _objectsFoundInDataBaseHelp, PerformanceCounterType.NumberOfItems64));
                        // The names passed here must match, character for character, the names
                        // CreateCounters opens. Otherwise opening the counter fails and all
                        // counters are disabled.
                        counters.Add(new CounterCreationData(_transactionalObjectsFoundInCache, _transactionalObjectsFoundInCacheHelp, PerformanceCounterType.NumberOfItems64));
                        counters.Add(new CounterCreationData(_objectCreated, _objectCreatedHelp, PerformanceCounterType.NumberOfItems64));
                        counters.Add(new CounterCreationData(_objectUpdated, _objectUpdatedHelp, PerformanceCounterType.NumberOfItems64));
                        counters.Add(new CounterCreationData(_objectDeleted, _objectDeletedHelp, PerformanceCounterType.NumberOfItems64));
                        counters.Add(new CounterCreationData(_totalNonCommittedTransactions, _totalNonCommittedTransactionsHelp, PerformanceCounterType.NumberOfItems64));

                        // The six cache counters use literal names that are repeated in
                        // CreateCounters instead of constants. Any rename has to be made in both
                        // places.
                        CounterCreationData cachedObjectsCounter = new CounterCreationData();
                        cachedObjectsCounter.CounterName = "Cache: # of objects in the cache";
                        cachedObjectsCounter.CounterHelp = "Total number of objects currently in the cache";
                        // NumberOfItems32 is a plain value that the system does not average or
                        // rate. Whatever is written is what is displayed.
                        cachedObjectsCounter.CounterType = PerformanceCounterType.NumberOfItems32;
                        counters.Add(cachedObjectsCounter);

                        CounterCreationData foundSeekTimeCounter = new CounterCreationData();
                        // Despite the "avg" in its name, this is a raw 32-bit value, so the writer
                        // must compute and set the average itself.
                        foundSeekTimeCounter.CounterName = "Cache: avg seek time (MS) found object";
                        foundSeekTimeCounter.CounterHelp = "Avg seek time in cache (MS) found object";
                        foundSeekTimeCounter.CounterType = PerformanceCounterType.NumberOfItems32;
                        counters.Add(foundSeekTimeCounter);

                        CounterCreationData notFoundSeekTimeCounter = new CounterCreationData();
                        notFoundSeekTimeCounter.CounterName = "Cache: avg seek time (MS) not found object";
                        notFoundSeekTimeCounter.CounterHelp = "Avg seek time in cache (MS) not found object";
                        notFoundSeekTimeCounter.CounterType = PerformanceCounterType.NumberOfItems32;
                        counters.Add(notFoundSeekTimeCounter);

                        CounterCreationData cacheSizeCounter = new CounterCreationData();
                        // As a 32-bit counter this holds at most 2,147,483,647 bytes, roughly 2
                        // GB. A larger cache size cannot be represented.
                        cacheSizeCounter.CounterName = "Cache: size in Bytes of cache";
                        cacheSizeCounter.CounterHelp = "Total size in Bytes of cache";
                        cacheSizeCounter.CounterType = PerformanceCounterType.NumberOfItems32;
                        counters.Add(cacheSizeCounter);

                        CounterCreationData foundGetsCounter = new CounterCreationData();
                        foundGetsCounter.CounterName = "Cache: # get operations executed found";
                        foundGetsCounter.CounterHelp = "Total number of get operations executed when found";
                        foundGetsCounter.CounterType = PerformanceCounterType.NumberOfItems32;
                        counters.Add(foundGetsCounter);

                        CounterCreationData notFoundGetsCounter = new CounterCreationData();
                        notFoundGetsCounter.CounterName = "Cache: # get operations executed not found";
                        notFoundGetsCounter.CounterHelp = "Total number of get operations executed when not found";
                        notFoundGetsCounter.CounterType = PerformanceCounterType.NumberOfItems32;
                        counters.Add(notFoundGetsCounter);


                        // Now create the category and all the counters.
                        PerformanceCounterCategory.Create(_category, _categoryHelp, PerformanceCounterCategoryType.SingleInstance, counters);
                    }

                    // Finally, create the respective counters.
                    CreateCounters();
                }
                catch (Exception ex)
                {
                    // If something went wrong, disable performance counters.
                    Trace.WriteLine(string.Format("Performance counter use disabled because an error occurred attempting to register them:  {0}", ex.ToString()));
                    // The flag belongs to the common helper factory, not to this class. Turning it
                    // off here also disables counters for any other code that reads that flag.
                    Common.PerformanceCounterHelper.Factory.CounterHelperFactory.UsePerformanceCounters = false;
                }
            }
        }

        /// <summary>
        /// Method that will create the major performance counters present in the Data Service Layer.
        /// </summary>
        public static void CreateCounters()
        {
            // Creates the general performance counters.
            ObjectsFoundInDataBase = new PerformanceCounter(_category, _objectsFoundInDataBase, false);
            // Passing false opens the counter as writable, which requires the category and the
            // counter to exist already. This is why CreateCounters runs after the category check.
            TransactionalObjectsFoundInCache = new PerformanceCounter(_category, _transactionalObjectsFoundInCache, false);
            ObjectsCreated = new PerformanceCounter(_category, _objectCreated, false);
            ObjectsChanged = new PerformanceCounter(_category, _objectUpdated, false);
            ObjectDeleted = new PerformanceCounter(_category, _objectDeleted, false);
            ActiveTransactions = new PerformanceCounter(_category, _totalNonCommittedTransactions, false);

            // Creates specific performance counters.
            TotalObjectsInCache = new PerformanceCounter();
            // A counter built from properties binds to its category only when it is first used. A
            // bad name here surfaces at that first use, outside the try in the static constructor,
            // rather than during setup.
            TotalObjectsInCache.CategoryName = _category;
            TotalObjectsInCache.CounterName = "Cache: # of objects in the cache";
            // "." means the local machine, so these counters are written on the machine running
            // this code.
            TotalObjectsInCache.MachineName = ".";
            // Writable is required because callers change these values; a read-only counter would
            // throw on any write.
            TotalObjectsInCache.ReadOnly = false;

            SizeOfCacheInBytes = new PerformanceCounter();
            SizeOfCacheInBytes.CategoryName = _category;
            // This literal must match the name registered for the size counter in the static
            // constructor.
            SizeOfCacheInBytes.CounterName = "Cache: size in Bytes of cache";
            SizeOfCacheInBytes.MachineName = ".";
            SizeOfCacheInBytes.ReadOnly = false;

            // Found.
            TotalOperationsFound = new PerformanceCounter();
            TotalOperationsFound.CategoryName = _category;
            // This literal must match the name registered for the found-operations counter.
            TotalOperationsFound.CounterName = "Cache: # get operations executed found";
            TotalOperationsFound.MachineName = ".";
            TotalOperationsFound.ReadOnly = false;

            // Not found.
            TotalOperationsNotFound = new PerformanceCounter();
            TotalOperationsNotFound.CategoryName = _category;
            // This literal must match the name registered for the not-found-operations counter.
            TotalOperationsNotFound.CounterName = "Cache: # get operations executed not found";
            TotalOperationsNotFound.MachineName = ".";
            TotalOperationsNotFound.ReadOnly = false;

            // Found
            SeekTimeFoundObject = new PerformanceCounter();
            SeekTimeFoundObject.CategoryName = _category;
            // This literal must match the name registered for the found-object seek time counter.
            SeekTimeFoundObject.CounterName = "Cache: avg seek time (MS) found object";
            SeekTimeFoundObject.MachineName = ".";
            SeekTimeFoundObject.ReadOnly = false;

            // Not found.
            SeekTimeNotFoundObject = new PerformanceCounter();
            SeekTimeNotFoundObject.CategoryName = _category;
            // This literal must match the name registered for the not-found-object seek time
            // counter.
            SeekTimeNotFoundObject.CounterName = "Cache: avg seek time (MS) not found object";
            SeekTimeNotFoundObject.MachineName = ".";
            SeekTimeNotFoundObject.ReadOnly = false;
        }
    }
}
