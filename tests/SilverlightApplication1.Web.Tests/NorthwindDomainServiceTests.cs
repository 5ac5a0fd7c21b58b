using System.Collections.Generic;
using System.Linq;
using SilverlightApplication1.Web.Models;
using SilverlightApplication1.Web.Services;
using Xunit;

namespace SilverlightApplication1.Web.Tests
{
    public class NorthwindDomainServiceTests
    {
        private static readonly string[] AllIds = { "ALFKI", "ANATR", "AROUT", "BERGS", "BLAUS" };

        private static string[] Ids(IEnumerable<Customer> customers)
        {
            return customers.Select(c => c.CustomerID).ToArray();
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
                Assert.Equal(new[] { 0, 1, 2, 3 }, values.Select(v => v.ID));
                Assert.Equal(new[] { "Germany", "Mexico", "Sweden", "UK" }, values.Select(v => v.Value).OrderBy(v => v));
            }
        }
    }
}
