/*
 * Orders CoreDSO records by the text of one named field, for sorts that take a non-generic
 * IComparer, with the direction fixed when the sorter is built.
 */
using System;
using System.Collections;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    [Serializable]
    public class CoreDSOSorter : IComparer
    {
        private string _sort;
        private bool _asc;

        public CoreDSOSorter(string sort, bool ascending)
        {
            _sort = sort;
            _asc = ascending; //ascending / descending
        }

        public int Compare(object x, object y)
        {
            CoreDSO xRecord = x as CoreDSO, yRecord = y as CoreDSO;
            // A null field becomes an empty string, so ascending puts it first, and numbers
            // compare as text: "10" sorts before "9".
            string xString = xRecord[_sort] == null ? "" : Convert.ToString(xRecord[_sort]), yString = yRecord[_sort] == null ? "" : Convert.ToString(yRecord[_sort]);
            int compareResult = xString.CompareTo(yString);

            if (_asc)
            {
                return compareResult;
            }
            else
            {
                // Descending flips the sign of the result instead of negating it, and equal stays
                // 0.
                if (compareResult < 0)
                {
                    return 1;
                }
                if (compareResult > 0)
                {
                    return -1;
                }
                return compareResult;
            }
        }
    }
}
