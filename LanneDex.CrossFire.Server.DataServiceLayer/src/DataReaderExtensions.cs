/*
 * Drains a data reader into a list with one dictionary per row, keyed by column name; duplicate
 * column names make ToDictionary throw.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
	public static class DataReaderExtensions
	{
		public static IList<IDictionary<string, object>> ToList(this IDataReader reader)
		{
			var results = new List<IDictionary<string, object>>();

			while (reader.Read())
			{
				results.Add(Enumerable.Range(0, reader.FieldCount)
					.ToDictionary(reader.GetName, reader.GetValue));
			}

			return results;
		}
	}
}
