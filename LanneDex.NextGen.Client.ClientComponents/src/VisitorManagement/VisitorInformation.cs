/*
 * Holds two read-only value types that carry visitor data to check-in/out screens and to the
 * status grid, plus static helpers that query the client-server connection for one person. Both
 * helpers filter by PersonnelID through a where clause whose ? placeholder is bound from an
 * argument array. The credential helper turns the number of matches into a card number, a multiple
 * marker or the caller's fallback. The visit counter maps query failure to -1.
 */
using System;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Client.ClientComponents.Properties;

namespace LanneDex.NextGen.Client.ClientComponents.VisitorManagement
{
	/// <summary>
	/// VisitorCheckInOutInfo encapsulates the various pieces of information required to check a visitor in or out
	/// </summary>
	[CLSCompliant(false)]
	public struct VisitorCheckInOutInfo
	{
		private string _FirstName;
		private string _LastName;
		private string _LastVisited;
		private VisitVisitorPair _visitVisitorPair;
		private string _CardNumber;
		private bool _checkedIn;

		/// <summary>
		/// Fields are set only here and exposed through getters alone, so changing a value means
		/// building a new instance; a default instance has null strings and a null pair.
		/// </summary>
		public VisitorCheckInOutInfo(string firstName, string lastName, string lastVisited, VisitVisitorPair pair, string CardNumber, bool checkedIn)
		{
			_FirstName = firstName;
			_LastName = lastName;
			_LastVisited = lastVisited;
			_visitVisitorPair = pair;
			_CardNumber = CardNumber;
			_checkedIn = checkedIn;
		}

		public bool CheckedIn
		{
			get { return _checkedIn; }
		}

		public string CardNumber
		{
			get { return _CardNumber; }
		}

		public string FirstName
		{
			get { return _FirstName; }
		}

		public string LastName
		{
			get { return _LastName; }
		}

		public string LastVisited
		{
			get { return _LastVisited; }
		}

		public VisitVisitorPair VisitorPair
		{
			get { return _visitVisitorPair; }
		}

	}


	/// <summary>
	/// VisitorStatusInfo encapsulates the various pieces of information about a visitor to use when refreshing the status grid
	/// </summary>
	[CLSCompliant(false)]
	public struct VisitorStatusInfo
	{
		private string _Name;
		private DateTime _CheckInTime;
		private DateTime _CheckOutTime;
		private VisitVisitorPair _visitVisitorPair;
		private BadgeStatus _badgeStatus;
		private bool _checkedIn;

		/// <summary>
		/// Check-in and check-out times are passed as given; nothing here checks their order or
		/// replaces an unset time.
		/// </summary>
		public VisitorStatusInfo(string name, DateTime checkInTime, DateTime checkOutTime, VisitVisitorPair pair, BadgeStatus status, bool checkedIn)
		{
			_Name = name;
			_CheckInTime = checkInTime;
			_CheckOutTime = checkOutTime;
			_visitVisitorPair = pair;
			_badgeStatus = status;
			_checkedIn = checkedIn;
		}

		public bool CheckedIn
		{
			get { return _checkedIn; }
		}

		public BadgeStatus BadgeStatus
		{
			get { return _badgeStatus; }
		}

		public VisitVisitorPair InfoVisitorPair
		{
			get { return _visitVisitorPair; }
		}

		public string InfoName
		{
			get { return _Name; }
		}

		public DateTime InfoCheckInTime
		{
			get { return _CheckInTime; }
		}

		public DateTime InfoCheckOutTime
		{
			get { return _CheckOutTime; }
		}
	}


	public class VisitorUtilities
	{
        /// <summary>
        /// Equal to DateTime.MinValue, the same value an unset DateTime field holds.
        /// </summary>
        public static DateTime nullVisitDate = new DateTime(1,1,1);

		/// <summary>
		/// Returns cardNumberString unchanged when the query yields null or no rows. One credential
		/// with card 1234 returns "1234"; two or more return Resources.Multiple without reading any
		/// card.
		/// </summary>
		[CLSCompliant(false)]
		public static string FindVisitorCredentials(VisitVisitorPair pair, string cardNumberString)
		{
			CollectionCriteria collectionCriteria = new CollectionCriteria();
			collectionCriteria.TypeFullName = typeof(Credential).FullName;
			collectionCriteria.WhereClause = "PersonnelID = ?";
			// The ? in the where clause is bound to the pair's PersonnelID.
			collectionCriteria.Arguments = new object[] { pair.PersonnelID };
			
			IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(collectionCriteria) as IDataServiceCollection;

			if ((collection != null) && (collection.Count >= 1))
			{
				if (collection.Count == 1)
				{
					Credential cred = (Credential)collection[0];
					if (cred != null)
					{
						// just find the first (it should be the only) credential assigned to this photobadge person
						cardNumberString = cred.CardNumber.ToString();
					}
				}
				else
				{
					cardNumberString = Resources.Multiple;
				}

				collection.Dispose();
			}

			return cardNumberString;
		}


		/// <summary>
		/// Counts distinct VisitVisitorPair rows for the given personnel ID.
		/// </summary>
		public static int CountNumVisitsForThisPerson(int currentPersonnelObjectID)
		{
			string queryParams = "PersonnelID = ?";

			IDataServiceCollection collection = null;
			int numVisits = 0;

			try
			{
				collection = ClientServerConnection.Instance.FindCollection(typeof(VisitVisitorPair), queryParams, new object[] {currentPersonnelObjectID}, null, CollectionOptions.DistinctObjects ) as IDataServiceCollection;
				// A null collection leaves the count at 0, the same as a person with no visits.
				if (collection != null)
				{
					numVisits = collection.Count;
				}
			}
			catch(Exception)
			{
				// Any exception gives -1, so callers can tell a failed query from zero visits.
				numVisits = -1;
			}
			return numVisits;
		}
	}
}
