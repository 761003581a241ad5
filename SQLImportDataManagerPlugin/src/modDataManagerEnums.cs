namespace DataManagerBase
{
    public static class modDataManagerEnums
    {
        /// <summary>What kind of source a data manager plug-in syncs from.</summary>
        public enum DATAMANAGER_TYPE
        {
            CUSTOM = 0,
            ODBC
        }

        /// <summary>Lists of source field names that a plug-in offers for mapping (GetTableDataFields).</summary>
        public enum LISTS
        {
            CARDHOLDERS = 0,
            eUDF
        }
    }
}
