/*
 * Holds the parts of one SQL join and renders them as a JOIN ... ON clause. Equality and hashing
 * use only the join type, the table name and the two join column names, so joins that differ only
 * in aliases or in the NOLOCK flag count as the same join.
 */
namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    #region Usings

    using System.Data.Common;
    using System.Globalization;

    #endregion

    public class SqlJoin
    {
        #region Constant fields
        /// <summary>
        /// Wraps a column name in square brackets when the ON condition is built, with the alias
        /// kept outside: alias X and column Y give X.[Y].
        /// </summary>
        private const string _columnFormat = "[{0}]";
        #endregion Constant fields

        /// <summary>
        /// Holds the rendered text after the first ToString call; later changes to the properties
        /// do not change what ToString returns.
        /// </summary>
        private string CurrentJoin
        {
            get;
            set;
        }

        //Define an enumeration with join types
        public enum JoinTypes
        {
            LeftJoin,
            InnerJoin
        }
        public JoinTypes JoinType { get; set; }
        public bool WithNoLock { get; set; }

        public string TableName { get; set; }

        public string TableAliasName { get; set; }

        public string LeftJoinTableAliasName { get; set; }

        public string LeftJoinColumnName { get; set; }

        public string RightJoinTableAliasName { get; set; }

        public string RightJoinColumnName { get; set; }

        public override bool Equals(object obj)
        {
            var newJoin = obj as SqlJoin;

            if (newJoin == null)
            {
                return false;
            }

            return newJoin.JoinType == JoinType
                   && newJoin.TableName == TableName
                   && newJoin.RightJoinColumnName == RightJoinColumnName
                   && newJoin.LeftJoinColumnName == LeftJoinColumnName;
        }

        /// <summary>
        /// The hash comes from the same fields that Equals compares, so it can be taken at any time.
        /// </summary>
        public override int GetHashCode()
        {
            // The multiplications can overflow; unchecked lets them wrap instead of throwing.
            unchecked
            {
                var hash = JoinType.GetHashCode();
                hash = hash * 31 + (TableName == null ? 0 : TableName.GetHashCode());
                hash = hash * 31 + (RightJoinColumnName == null ? 0 : RightJoinColumnName.GetHashCode());
                hash = hash * 31 + (LeftJoinColumnName == null ? 0 : LeftJoinColumnName.GetHashCode());
                return hash;
            }
        }

        public override string ToString()
        {
            if (CurrentJoin == null)
            {
                // Example: LeftJoin, table dbo.T, alias t, WithNoLock set, left alias a with
                // column X and right alias t with column Y give " LEFT JOIN dbo.T t WITH(NOLOCK)
                // ON a.[X] = t.[Y]". InnerJoin writes a bare JOIN, which SQL Server treats as an
                // inner join.
                CurrentJoin = string.Format(" {3}JOIN {0} {1}{2}ON ",
                                            this.TableName,
                                            this.TableAliasName,
                                            WithNoLock ? " WITH(NOLOCK) " : " ",
                                            this.JoinType == JoinTypes.LeftJoin ? "LEFT " : "");

                var leftSide = LeftJoinTableAliasName + "." +
                    string.Format(CultureInfo.CurrentCulture, _columnFormat, LeftJoinColumnName);

                var rightSide = RightJoinTableAliasName + "." +
                     string.Format(CultureInfo.CurrentCulture, _columnFormat, RightJoinColumnName);

                CurrentJoin += string.Format("{0} = {1}", leftSide, rightSide);
            }

            return CurrentJoin;
        }

    }
}
