/*
 * Pairs a table name with a row count. Both are fixed at construction and exposed read-only, so an
 * instance keeps the count observed when it was created.
 */
namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    using System.Data.SqlClient;
    using System.Data.Common;
    using LanneDex.CrossFire.Common.Core;

    /*
     * Used in reportiong the current size of a temp table
     */
    internal class PriorTable
    {
        private string _Name;
        private int _numrows;

        public PriorTable(string nm, int n)
        {
            _Name = nm;
            _numrows = n;
        }
        public string Name
        {
            get { return (_Name); }
        }
        public int numRows
        {
            get { return (_numrows); }
        }


    }
}
