using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    /// <summary>
    /// This class handles the allocation of unique IDs to individual Application Servers.
    /// The process (AllocateNewRange) is as follows:
    ///     1. Load all existing ApplicationServer partitions from SQL.
    ///     2. Load all local in-memory CoreApplicationServer partitions.
    ///     3. Build a boundary map using the largest of the range sizes.
    ///     4. Find a slot in the boundary map with enough free space for the requested size.
    ///     5. Within that slot, build a sub-boundary map and create & return a new range.
    /// </summary>
    internal class AllocationMap
    {
        /// <summary>
        /// Cache of the ranges held by the ApplicationServer table, kept sorted by descending
        /// RangeEnd through CompareTo. Ranges allocated by this process are added here as well.
        /// </summary>
        private static readonly List<AllocationRange> _existingAllocations = new List<AllocationRange>();

        /// <summary>
        /// Runs once on first use. It needs a reachable database, and a failure here makes the type
        /// unusable for the life of the process.
        /// </summary>
        static AllocationMap()
        {
            var coreClassInfo = DataServiceEngine.Instance.GetClassInfo(typeof(CoreApplicationServer));

            // Load the existing allocations from the database
            using (var conn = new SqlConnection(coreClassInfo.ConnectionString))
            {
                conn.Open();
                using (var sqlCommand = new SqlCommand())
                {
                    sqlCommand.Connection = conn;
                    sqlCommand.CommandType = CommandType.Text;
                    sqlCommand.CommandText = "select RangeStart,RangeEnd from ApplicationServer order by RangeEnd";
                    using (SqlDataReader sqlReader = sqlCommand.ExecuteReader())
                    {
                        while (sqlReader.Read())
                        {
                            var start = sqlReader.GetInt32(0);
                            var end = sqlReader.GetInt32(1);
                            _existingAllocations.Add(new AllocationRange(start, end));
                        }
                    }
                }
            }

            _existingAllocations.Sort();

            // Register a callback such that if a server is removed we need to remove the allocation for that server as well
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs).FullName,
                new[] { typeof(CoreApplicationServer).FullName },
                (o, ode) =>
                {
                    var appServer = o as CoreApplicationServer;
                    if (appServer == null) return;
                    // Removal uses Equals, so it only succeeds when both the start and the end
                    // match a cached range.
                    _existingAllocations.Remove(new AllocationRange(appServer.RangeStart, appServer.RangeEnd));
                });
        }

        /// <summary>
        /// Creates a new allocation range that no other application server has used. The range may be one of the pre-set SIZES
        /// or it may be another size requested by the calling AppServer.
        /// </summary>
        /// <param name="requestedAllocationSize">Size of range requested by the calling AppServer</param>
        /// <returns>New allocation</returns>
        public static AllocationRange AllocateNewRange(int requestedAllocationSize)
        {
            AllocationRange newAlloc;

            // Get all the ApplicationServer allocations (previously allocated ranges)
            var existingAllocations = GetExistingAllocations();

            // We want to fit our allocation into alloc slots that are on our boundary line.
            // The boundary line is as follows:

            //= BOUNDARIES ==================================================== 
            //                 RangeStart                 RangeEnd
            //0 - 4999             | 5000 - 9999 | 10000-14999 | 15000-19999 | 20000-24999 | ...

            //Each boundary also has its own allocation map based off the largest of the allocation sizes, which is 
            // the largest possible range.

            //= ALLOCATION MAPS ==================================================
            //<- 5000 -><- 5000 -><- 5000 -><- 5000 -><- 5000 -><- 5000 -><-5000-> // Boundary width
            //<Med  >                                                       <Sml->
            //<--------------large--------------><------------large----------------><-L->
            //05000....09999  .  10000....14999  .  15000....19999 ..... N.....(...)

            //Failing to work within the bounds of each slot (boundary via 5000 size) means 
            // we won't be properly balanced for isolated application servers during allocation.

            // Find the maximum allocation range size: this is our boundary range.
            var maxAllocationRange = Enum.GetValues(typeof(RangeSize)).Cast<int>().Max();

            //Create the distribution boundary map using the largest allocation size
            var linearAllocMap = CreateAllocMap(existingAllocations, int.MaxValue, maxAllocationRange);

            // IMPORTANT: The range 0-4999 doesn't work exactly like 'normal' slots;
            // an unused first slot is marked so that it is not picked as a free slot.
            const int localAppServerPartitionSpaceFirstIndex = 0;
            // Slot 0 is fully free only when nothing uses 0-4999. Marking it -1 keeps
            // FindSlotWithSpace from choosing it as an empty slot, though it can still be claimed
            // as a last resort.
            if (linearAllocMap[localAppServerPartitionSpaceFirstIndex] == maxAllocationRange)
                linearAllocMap[localAppServerPartitionSpaceFirstIndex] = -1;

            //Find the first available slot in the boundary map based on the requested allocation size
            var slotIndex = FindSlotWithSpace(maxAllocationRange, requestedAllocationSize, linearAllocMap);

            // A negative index means no boundary slot can fit the request, so the caller gets
            // null.
            if (slotIndex < 0) return null;

            // We don't need a sub-boundary range if the requested range is the same as the boundary range.
            if (maxAllocationRange == requestedAllocationSize)
            {
                newAlloc = new AllocationRange { RangeStart = slotIndex * maxAllocationRange };
                newAlloc.RangeEnd = newAlloc.RangeStart + maxAllocationRange - 1;
                // In slot 0 only RangeStart moves up to 5000, so the range is shorter than the
                // boundary width. For example, with a width of 5000 the result is 5000-4999.
                if (slotIndex == localAppServerPartitionSpaceFirstIndex) newAlloc.RangeStart = 5000;
                _existingAllocations.Add(newAlloc);
                _existingAllocations.Sort();
                return newAlloc;
            }

            // The slot bounds are computed in the same units as the boundary map. With a width of
            // 5000, slot 3 covers 15000-19999.
            var slotStart = slotIndex * maxAllocationRange;
            var slotEnd = slotStart + maxAllocationRange - 1;
            if (slotIndex == localAppServerPartitionSpaceFirstIndex)
            {
                slotStart = 5000;
            }

            // We need a sub-boundary range, so we'll collect all previous
            // allocated ranges and calc a new allocation map for that slot.
            var allocations = existingAllocations.Where(r => (r.RangeStart >= slotStart && r.RangeStart < slotEnd) || (r.RangeEnd < slotEnd && r.RangeEnd >= slotStart)).ToArray();

            // The sub-boundary is as follows:

            //Allocation Maps describe on which interval we start counting from.
            // By 'counting' I mean the the range of SIZE that encompasses the final range boundaries for a machine.
            int subBoundaryWidth = (allocations.Any()) ? allocations.Max(r => 1 + r.RangeEnd - r.RangeStart) : requestedAllocationSize;
            // The sub-map divides the slot into cells as wide as the widest range already in it.
            // The offset makes slot-relative cell indexes start at 0; in slot 0 the map covers
            // only 5000 up to the slot end, so no cell runs into the next slot.
            var subLinearAllocMap = CreateAllocMap(allocations.OrderBy(r => r.RangeEnd).ToList(), slotEnd + 1 - slotStart, subBoundaryWidth, slotStart);

            var allocSlotIndex = FindSlotWithSpace(subBoundaryWidth, requestedAllocationSize, subLinearAllocMap);

            if (allocSlotIndex < 0) return null;

            newAlloc = new AllocationRange();
            // RangeStart is counted from slotStart, so in slot 0 the 5000 shift is applied here
            // as it is in the sub-map.
            newAlloc.RangeStart = slotStart + allocSlotIndex * subBoundaryWidth;

            // We need to make sure both our start and end are synchronized with the boundary in question.
            // We essentially walk the boundary ensuring every alloc is the next available slot
            newAlloc.RangeEnd = newAlloc.RangeStart + requestedAllocationSize - 1;
            _existingAllocations.Add(newAlloc);
            _existingAllocations.Sort();
            return newAlloc;
        }

        /// <summary>
        /// Gets all known allocations; those allocated to other servers and the ones we've allocated to ourself.
        /// </summary>
        private static List<AllocationRange> GetExistingAllocations()
        {
            // Works on a copy so that adding the local partitions does not change the static
            // cache.
            var currAlloc = new List<AllocationRange>(_existingAllocations);

            // Get all the local (memory only) APP server partitions
            var uuidLocalAppservers = new GetUsedMASLocalObjectIDs();
            var result = DataServiceEngine.Instance.ExecuteStoredProcedure(uuidLocalAppservers);
            // A failure to read the local partitions is only traced. Allocation then continues
            // with the database ranges alone.
            if (result.Exception != null)
            {
                Trace.WriteLine(string.Format("AllocationMap couldn't read local partition data!  {0}", result.Exception));
            }

            if (uuidLocalAppservers.DataReturn == null || uuidLocalAppservers.DataReturn.Count == 0)
            {
                return currAlloc;
            }

            currAlloc.AddRange(uuidLocalAppservers.DataReturn.Select(c => new AllocationRange((int)c["RangeStart"], (int)c["RangeEnd"])));

            currAlloc.Sort();

            return currAlloc;
        }

        /// <summary>
        /// This function creates an allocation map sized to fit the allocatedRanges.  The final map contains a list
        /// of available size 'mapSpace' that can be later used with Find's 'Space' function.
        /// The basic idea is this:
        /// - We have an allocation space (mapSpace), and boundaries (allocatedRanges) between start and end
        /// - We want to find how much space is left in the allocation.  After the call we get back a list of ints representing
        /// the total size of free space per boundary.  
        /// 
        /// Example: ===========================================================
        /// Given an mapSpace of 10,000: 
        /// * Total ranges are fixed to 1000 (e.g. 1000 "records" per range)
        ///   - We split the full allocation space into a subboundary space of 1000 (known as width)
        /// * If we allocated 1234 records it would look like the array below
        ///    - Array's indexs are 0-index based. I used 1-9 to indicate index.
        /// ['base' ][1] = 0
        /// [1][2] = 766 // the first slot is filled to 1000, the remaining 234 go into the next slot.
        /// [2][3] = 1000//trivial
        /// ['etc'][X] = 1000
        /// </summary>
        /// <param name="allocatedRanges">Boundaries of existing ranges</param>
        /// <param name="mapSpace">Total space to allocate between</param>
        /// <param name="maxAllocation">Size of each sub-boundary</param>
        /// <returns>An array of amount of free records in the subboundary.</returns>
        private static int[] CreateAllocMap(IEnumerable<AllocationRange> allocatedRanges, int mapSpace, int maxAllocation, int rangeOffset = 0)
        {
            // The map has one entry per boundary, and each entry starts fully free. With a
            // mapSpace of int.MaxValue and a width of 5000, that gives 429496 entries.
            var existingRanges = new int[mapSpace / maxAllocation];
            for (var i = 0; i < existingRanges.Length; i++) existingRanges[i] = maxAllocation;

            // Now mark the allocated ranges; we only care about the width (which is END - START) for
            // each sub-boundary. Some repetition here, amount of existing ranges low enough to not cause
            // much to worry.
            foreach (var currentRange in allocatedRanges)
            {
                // A range wider than one cell uses up whole cells in order and takes the remainder
                // from the last one. A range that runs past the end of the map would index outside
                // the array.
                var slot = (currentRange.RangeStart - rangeOffset)/maxAllocation;
                var availSlotWidth = 1 + currentRange.RangeEnd - currentRange.RangeStart;
                do
                {
                    var rangeWidth = existingRanges[slot];
                    var difference = rangeWidth - availSlotWidth;
                    if (difference < 0)
                    {
                        availSlotWidth -= rangeWidth;
                        // The slot index is advanced here because the range spills over into the
                        // next cell.
                        existingRanges[slot++] = 0;
                    }
                    else
                    {
                        existingRanges[slot] = difference;
                        availSlotWidth = 0;
                    }
                } while (availSlotWidth > 0);
            }
            return existingRanges;
        }

        /// <summary>
        /// This function selects candidates from 'map' that have free space sized as our requestedSize from our allocationSize.
        /// requestedSize < allocationSize
        /// </summary>
        /// <param name="slotSize">Actual size of whole slot</param>
        /// <param name="requestedAllocationSize">The candidate must contain at least this amount of free space.</param>
        /// <param name="map">The allocation map used to find if space is available.</param>
        /// <returns></returns>
        private static int FindSlotWithSpace(int slotSize, int requestedAllocationSize, IList<int> map)
        {
            var foundSlot = -1;

            // Partly used cells with enough room are tried first, and the lowest index wins. This
            // packs new ranges next to existing ones before a fresh cell is opened.
            var slotsWithExactSpace = (from r in map.Select((f, i) => new { i = i, f = f }) where r.f < slotSize && r.f >= requestedAllocationSize select r.i).ToArray();
            if (slotsWithExactSpace.Count() > 0)
                foundSlot = slotsWithExactSpace.First();

            if (foundSlot >= 0) return foundSlot;

            //Gets all free slots (except the one under requested size)
            var unusedSlots = (from r in map.Select((f, i) => new { i = i, f = f }) where r.f == slotSize select r.i).OrderBy(i => i).ToArray();

            if (unusedSlots.Length == 0)
            {
                // With no unused cell, the reserved slot 0 is the last resort. It offers the slot
                // size minus 5000, which is the space above 4999.
                if (map[0] != -1) return -1;
                map[0] = (slotSize - 5000);
                unusedSlots = new[] { 0 };
            }

            //Calc the biggest contiguous chunk of free space as from start index to end index
            // (unusedSlots contains ints denoting index of free spaces)
            var bestStartIndex = 0;
            var bestEndIndex = 0;
            var currentStartIndex = 0;
            // Looks for the longest run of consecutive unused indexes. On a tie the earlier run is
            // kept.
            for (var i = 1; i < unusedSlots.Length; i++)
            {
                if (1 + unusedSlots[i - 1] == unusedSlots[i])
                {
                    // this will value will get bigger until a "hole" is found.
                    if ((i - currentStartIndex) > (bestEndIndex - bestStartIndex))
                    {
                        bestStartIndex = currentStartIndex;
                        bestEndIndex = i;
                    }
                }
                else // new start of contiguous space
                    currentStartIndex = i;
            }

            //This will return the middle of the free space.  The idea is
            // to allocate "half" of the remaining space in order to balance
            // the next allocs between existing partitions.
            // the 'remainder' is pushed toward the END of the boundary.
            var len = unusedSlots[bestStartIndex];
            var last = unusedSlots[bestEndIndex];
            // A run of one cell, or a run that starts at index 0, takes its first cell. A run that
            // ends at the last cell takes that last cell. Any other run takes its midpoint. For
            // example, a run of 4-10 gives 7.
            if (len == last || len == 0)
                foundSlot = len;
            else if (last == (map.Count - 1))
                foundSlot = last;
            else
                foundSlot = len + (last - len) / 2;

            return foundSlot;
        }

        /// <summary>
        /// Call this function to insert all known/preexisting allocations
        /// into the system for use during the SystemInitState.Initializing phase.  This allows us to create
        /// proxies to nodes during slow starts and startup processing usually negotiated during SystemInitState.Started.
        /// 
        /// The only real use case for this function is for the ability to proxy missing resources to systems at newly started
        /// appservers that don't have any data because they come up at a later date than the existing cluster.
        /// </summary>
        /// <param name="coreDSO"></param>
        internal static void FillExistingRanges(CoreDSO coreDSO)
        {
            // Each known range becomes a placeholder application server, so requests can be
            // proxied before the real server records load.
            foreach (var csa in GetExistingAllocations().Select(alloc => ApplicationServerClient.CreateNewApplicationServer("dummy", "0.0.0.0", ApplicationServerStatus.Started, string.Empty, alloc.RangeStart, alloc.RangeEnd, false)))
            {
                coreDSO.Container.Add(new CoreDSO(csa));
            }
        }
    }

    /// <summary>
    /// A range class to house the start and end ranges for DSO instances.
    /// </summary>
    internal class AllocationRange : IComparable<AllocationRange>, IEquatable<AllocationRange>
    {
		public AllocationRange()
		{
		}

		public AllocationRange(int start, int end)
		{
			this.RangeStart = start;
			this.RangeEnd = end;
		}

		public int RangeStart { get; set; }

        public int RangeEnd { get; set; }

        /// <summary>
        /// Ranges that are equal share the same end, so the hash code is taken from the end of the range.
        /// </summary>
        /// <returns>The hash code of the end range</returns>
        public override int GetHashCode()
        {
			// The hash uses only RangeEnd. That stays consistent with Equals, because equal ranges
			// always have equal ends.
			return this.RangeEnd.GetHashCode();
        }

        public override bool Equals(object obj)
        {
			return obj != null && Equals(obj as AllocationRange);
        }

		public bool Equals(AllocationRange other)
		{
			if (other == null)
				return false;

			return other.RangeStart == RangeStart && other.RangeEnd == RangeEnd;
		}

		public int CompareTo(AllocationRange other)
		{
			if (other == null)
				return -1;
			// Larger RangeEnd values sort first, so Sort orders ranges by descending end. The
			// subtraction is only safe while the ends are far from the int limits.
			return other.RangeEnd - RangeEnd;
		}

        public override string ToString()
        {
			return String.Format("{0},{1}", RangeStart, RangeEnd);
        }
    }
}
