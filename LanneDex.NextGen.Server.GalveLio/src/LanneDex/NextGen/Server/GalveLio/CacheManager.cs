/*
 * Creates one shared instance of each cache as a static property. Caches such as AccessModeCache
 * and ReaderCache find routers through the Dsr instance here, and PersonnelCache reads and fills
 * the Personnel instance.
 */
namespace LanneDex.NextGen.Server.GalveLio
{
    public static class CacheManager
    {
        public static DsrCache Dsr { get; } = new DsrCache();

        public static DoorCache Door { get; } = new DoorCache();

        public static ReaderCache Reader { get; } = new ReaderCache();

        /// <summary>
        /// Schedule and Clearance are two separate DsoInfoCache instances, so entries added to one
        /// are not visible through the other.
        /// </summary>
        public static DsoInfoCache Schedule { get; } = new DsoInfoCache();

        public static AssaAbloyCardFormatCache AssaAbloyCardFormat { get; } = new AssaAbloyCardFormatCache();

        public static AssaAbloyMagCardFieldsCache AssaAbloyMagCardFields { get; } = new AssaAbloyMagCardFieldsCache();

        public static AssaAbloySchedulerCache AssaAbloyScheduler { get; } = new AssaAbloySchedulerCache();

        public static CardFormatCache CardFormat { get; } = new CardFormatCache();

        public static ClearanceModeCache ClearanceMode { get; } = new ClearanceModeCache();

        public static DsoInfoCache Clearance { get; } = new DsoInfoCache();

        public static AccessModeCache AccessMode { get; } = new AccessModeCache();

        public static PersonnelCache Personnel { get; } = new PersonnelCache();
    }
}
