using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    /// <summary>
    /// Hands out the identities of types whose key the engine manages itself (PersistentProperty
    /// isSDKManagedIdentity): the next free value above the highest one stored, starting at MinRange.
    /// </summary>
    internal static class IdentityAuthority
    {
        /// <summary>The lowest identity handed out.</summary>
        internal const int MinRange = 1;

        private static readonly Dictionary<Type, int> _lastIdentity = new Dictionary<Type, int>();

        /// <summary>The next identity for the type, one above the highest stored or handed out.</summary>
        internal static object NextIdentity(Type type)
        {
            lock (_lastIdentity)
            {
                int last;
                if (!_lastIdentity.TryGetValue(type, out last))
                {
                    last = Math.Max(MinRange - 1, HighestStoredIdentity(type));
                }
                _lastIdentity[type] = ++last;
                return last;
            }
        }

        /// <summary>A proposed identity is valid when it is in range and no stored object holds it.</summary>
        internal static bool ValidProposedIdentity(object proposed, DataServiceObject dataObject)
        {
            int identity = Convert.ToInt32(proposed, CultureInfo.InvariantCulture);
            if (identity < MinRange)
            {
                return false;
            }
            return DataServiceEngine.Instance.FindByPrimaryKey(new ObjectKey(dataObject.ClassType, new object[] { identity }), false) == null;
        }

        /// <summary>Forgets the identities handed out for the type; the next is read from the store again.</summary>
        internal static void InitializeIDCacheForType(Type type)
        {
            lock (_lastIdentity)
            {
                _lastIdentity.Remove(type);
            }
        }

        private static int HighestStoredIdentity(Type type)
        {
            ClassInfoHolder cih = DataServiceEngine.Instance.GetClassInfo(type);
            PersistentPropertyAttribute identity = cih.ProperyMap.Values.First(p => p.isSDKManagedIdentity);
            DbProviderFactory factory = DbProviderFactories.GetFactory(cih.ProviderName);
            using (DbConnection connection = factory.CreateConnection())
            using (DbCommand command = factory.CreateCommand())
            {
                connection.ConnectionString = cih.ConnectionString;
                command.Connection = connection;
                command.CommandText = string.Format(CultureInfo.InvariantCulture, "SELECT MAX({0}) FROM {1}",
                    cih.ProviderGrammar.FormattedColumnName(identity.SourceColumn, false), cih.ProviderGrammar.FullTablePath);
                connection.Open();
                object highest = command.ExecuteScalar();
                return highest == null || highest == DBNull.Value ? 0 : Convert.ToInt32(highest, CultureInfo.InvariantCulture);
            }
        }
    }
}
