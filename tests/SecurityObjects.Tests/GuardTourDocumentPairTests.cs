/*
 * Checks that validating an unlinked tour document pair, whose IDs were set before a reset, leaves
 * the tour holding just that one pair. The non-public Validate method and the State setter are
 * reached by reflection.
 */
using System.Linq;
using System.Reflection;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;

namespace SecurityObjects.Tests
{
    /// <summary>
    /// The save of a tour's document link that was unlinked.
    /// </summary>
    public class GuardTourDocumentPairTests
    {
        private static readonly MethodInfo ValidateMethod = typeof(DataServiceObject).GetMethod(
            "Validate", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(IDataServiceObject) }, null);

        private static readonly PropertyInfo StateProperty = typeof(DataServiceObject).GetProperty("State");

        [Fact]
        public void AnUnlinkedPairWhoseDocumentDidNotChangeIsNotLinkedTwice()
        {
            GuardTour tour = new GuardTour();
            tour["ObjectID"] = 3;
            GuardTourDocumentPair pair = new GuardTourDocumentPair();
            pair.TourID = 3;
            pair.DocumentID = 5;
            // Reset comes after the IDs are set, so the pair holds them with its document
            // unchanged, which is the case this test needs.
            pair.Reset(false);
            tour.Container.Add(pair);
            StateProperty.SetValue(pair, ObjectState.Unlinked);

            // Validate is given a null operator.
            ValidateMethod.Invoke(pair, new object[] { null });

            Assert.Same(pair, Assert.Single(tour.Container.OfType<GuardTourDocumentPair>()));
        }
    }
}
