/*
 * Checks NorthwindDomainService against a database expected to hold five seeded customers,
 * covering both query results and whether submits persist. Each helper opens and disposes its own
 * service, so a submit and the read that checks it run through separate contexts, and the read
 * sees only what was saved. Tests that change data undo the change afterwards, so later tests
 * still find the five seeded rows.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.DomainServices.Server;
using SilverlightApplication1.Web.Models;
using SilverlightApplication1.Web.Services;
using Xunit;

namespace SilverlightApplication1.Web.Tests
{
    public class NorthwindDomainServiceTests
    {
        /// <summary>
        /// Expected IDs in ascending order; the list queries must return exactly these, in this
        /// order.
        /// </summary>
        private static readonly string[] AllIds = { "ALFKI", "ANATR", "AROUT", "BERGS", "BLAUS" };

        private static string[] Ids(IEnumerable<Customer> customers)
        {
            return customers.Select(c => c.CustomerID).ToArray();
        }

        private static Customer Stored(string customerID)
        {
            using (var service = new NorthwindDomainService())
            {
                // AsEnumerable makes the match run in memory. SingleOrDefault gives null for a
                // missing ID, which the delete test relies on.
                return service.GetCustomers().AsEnumerable().SingleOrDefault(c => c.CustomerID == customerID);
            }
        }

        /// <summary>
        /// Uses a new service for each call and disposes it afterwards, so no context state from an
        /// earlier submit or read carries over.
        /// </summary>
        private static bool Submit(DomainOperation operation, Customer customer, Customer original = null)
        {
            using (var service = new NorthwindDomainService())
            {
                return service.Submit(new ChangeSet(new[] { new ChangeSetEntry(operation, customer, original) }));
            }
        }

        private static Customer NewCo()
        {
            var customer = Customer.CreateCustomer("NEWCO", "New Co");
            customer.Country = "Norway";
            return customer;
        }

        /// <summary>
        /// Sets only the ID, company name and City. Two of these, used as current and original,
        /// therefore differ only in City.
        /// </summary>
        private static Customer Alfki(string city)
        {
            var customer = Customer.CreateCustomer("ALFKI", "Alfreds Futterkiste");
            customer.City = city;
            return customer;
        }

        [Fact]
        public void GetCustomersReturnsAllOrderedById()
        {
            using (var service = new NorthwindDomainService())
            {
                Assert.Equal(AllIds, Ids(service.GetCustomers()));
            }
        }

        [Fact]
        public void GetCustomersByCountryMatchesPartOfTheCountry()
        {
            using (var service = new NorthwindDomainService())
            {
                // "erman" is only part of "Germany", so this expects a partial match on the
                // country.
                Assert.Equal(new[] { "ALFKI", "BLAUS" }, Ids(service.GetCustomersByCountry("erman")));
            }
        }

        [Fact]
        public void GetCustomersByCountryWithEmptyTextReturnsAll()
        {
            using (var service = new NorthwindDomainService())
            {
                Assert.Equal(AllIds, Ids(service.GetCustomersByCountry("")));
            }
        }

        [Fact]
        public void GetCustomersForGridsReturnAllOrderedById()
        {
            using (var service = new NorthwindDomainService())
            {
                Assert.Equal(AllIds, Ids(service.GetCustomersForDDS(new List<int> { 1, 2 })));
                Assert.Equal(AllIds, Ids(service.GetCustomersForRDDS(null)));
            }
        }

        [Fact]
        public void GetDistinctValuesNumbersEachValueFromZero()
        {
            using (var service = new NorthwindDomainService())
            {
                var values = service.GetDistinctValues("Country");
                // IDs are checked in order, but values only after sorting, so the test leaves open
                // which value gets which ID.
                Assert.Equal(new[] { 0, 1, 2, 3 }, values.Select(v => v.ID));
                Assert.Equal(new[] { "Germany", "Mexico", "Sweden", "UK" }, values.Select(v => v.Value).OrderBy(v => v));
            }
        }

        [Fact]
        public void SubmittedInsertIsStored()
        {
            try
            {
                Assert.True(Submit(DomainOperation.Insert, NewCo()));
                Assert.Equal("Norway", Stored("NEWCO").Country);
            }
            finally
            {
                Submit(DomainOperation.Delete, NewCo());
            }
        }

        [Fact]
        public void SubmittedUpdateStoresOnlyTheChangedValues()
        {
            try
            {
                // Neither entity sets ContactName, so finding the stored "Maria Anders" still in
                // place shows that the update writes only the City that differs from the original.
                Assert.True(Submit(DomainOperation.Update, Alfki("Hamburg"), Alfki("Berlin")));
                var stored = Stored("ALFKI");
                Assert.Equal("Hamburg", stored.City);
                Assert.Equal("Maria Anders", stored.ContactName);
            }
            finally
            {
                // Swapping current and original sets the city back, so other tests see the seeded
                // row.
                Submit(DomainOperation.Update, Alfki("Berlin"), Alfki("Hamburg"));
            }
        }

        [Fact]
        public void SubmittedDeleteRemovesTheCustomer()
        {
            // The insert's result is not asserted. The delete is what is under test, and it leaves
            // no row behind.
            Submit(DomainOperation.Insert, NewCo());
            Assert.True(Submit(DomainOperation.Delete, NewCo()));
            Assert.Null(Stored("NEWCO"));
        }
    }
}
