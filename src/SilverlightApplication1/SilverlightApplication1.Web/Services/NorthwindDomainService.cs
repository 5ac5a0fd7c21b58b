/*
 * Serves Customer rows from the northwndEntities context to clients through a domain service.
 * Query methods sort by CustomerID so clients get a stable order. Insert, update and delete only
 * mark entities in the context's object state, so the change is written when the domain service
 * saves its change set. GetDistinctValues builds a property selector from a name at run time and
 * numbers each distinct value it returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.DomainServices.EntityFramework;
using System.ServiceModel.DomainServices.Hosting;
using System.Data.Entity;
using System.Diagnostics;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using SilverlightApplication1.Web.Models;

namespace SilverlightApplication1.Web.Services
{
    // Implements application logic using the northwndEntities ObjectContext.
    [EnableClientAccess()]
    public class NorthwindDomainService : LinqToEntitiesDomainService<northwndEntities>
    {
        public IQueryable<Customer> GetCustomersForRDDS(List<int> complexParam) {
            if (complexParam != null)
                Debug.WriteLine(complexParam.Count);

            return this.ObjectContext.Customers.OrderBy(c=>c.CustomerID);
        }

        public IQueryable<Customer> GetCustomersForDDS(List<int> complexParam)
        {
            if (complexParam != null)
                Debug.WriteLine(complexParam.Count);

            return ObjectContext.Customers.OrderBy(c => c.CustomerID);
        }

        public IQueryable<Customer> GetCustomers()
        {
            return ObjectContext.Customers.OrderBy(c => c.CustomerID);
        }

        public IQueryable<Customer> GetCustomersByCountry(string country)
        {
            if (string.IsNullOrEmpty(country)) {
                return ObjectContext.Customers.OrderBy(c => c.CustomerID);
            }

            // Contains matches a substring, so a country filter of "many" also returns rows whose
            // Country is "Germany".
            return ObjectContext.Customers.Where(c => c.Country.Contains(country)).OrderBy(c => c.CustomerID);
        }

        public void InsertCustomer(Customer customer)
        {
            // An entity the context already tracks only needs its state switched to Added. A
            // detached one must be added to the set first.
            if ((customer.EntityState != EntityState.Detached))
            {
                this.ObjectContext.ObjectStateManager.ChangeObjectState(customer, EntityState.Added);
            }
            else
            {
                this.ObjectContext.Customers.AddObject(customer);
            }
        }

        public void UpdateCustomer(Customer currentCustomer)
        {
            // The original copy from the change set lets the context tell which properties
            // changed, compared with the client's current values.
            this.ObjectContext.Customers.AttachAsModified(currentCustomer, this.ChangeSet.GetOriginal(currentCustomer));
        }

        public void DeleteCustomer(Customer customer)
        {
            // DeleteObject works only on a tracked entity, so a detached customer is attached
            // before it is marked deleted.
            if ((customer.EntityState == EntityState.Detached))
            {
                this.ObjectContext.Customers.Attach(customer);
                this.ObjectContext.Customers.DeleteObject(customer);
            }
            else
            {
                this.ObjectContext.ObjectStateManager.ChangeObjectState(customer, EntityState.Deleted);
            }
        }

        public List<DistinctValue> GetDistinctValues(string propertyName)
        {
            List<DistinctValue> returnValue = new List<DistinctValue>();

            var distinctValues = ObjectContext.Customers.Select(CreateSelectorExpression(propertyName)).Distinct();
            // IDs follow enumeration order, starting at 0. For example, three distinct cities get
            // IDs 0, 1 and 2.
            int counter = 0;
            foreach (var item in distinctValues) {
                returnValue.Add(new DistinctValue { ID = counter, Value = item });
                counter++;
            }

            return returnValue;
        }

        private static Expression<Func<Customer, string>> CreateSelectorExpression(string propertyName) {
            var parameter = Expression.Parameter(typeof(Customer));
            // PropertyOrField throws if Customer has no member with that name. The cast fails
            // unless the member is a string.
            return (Expression<Func<Customer, string>>)Expression.Lambda(Expression.PropertyOrField(parameter, propertyName),
                                                                  new ParameterExpression[] { parameter });
        }

    }


    public class DistinctValue {
        /// <summary>
        /// ID is the key clients use to tell the numbered values apart.
        /// </summary>
        [Key]
        public int ID { get; set; }
        public string Value { get; set; }
    }
}
