// Stand-in for the RIA Services host in ASP.NET: runs one query or submit of NorthwindDomainService, as the host does for a client.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.ServiceModel.DomainServices.Server;
using SilverlightApplication1.Web.Models;
using SilverlightApplication1.Web.Services;

namespace NorthwindHost
{
    public static class Program
    {
        private const BindingFlags OwnProperties = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;

        /// <summary>
        /// args[0] names a public NorthwindDomainService method. A void method is treated as a
        /// submit: its name without "Customer" must parse as a DomainOperation, so InsertCustomer
        /// gives Insert, and the bool from Submit is printed. Any other method is a query whose
        /// result is enumerated and printed one line per item. Returns 0, or 1 after printing the
        /// innermost exception message.
        /// </summary>
        public static int Main(string[] args)
        {
            try
            {
                var method = typeof(NorthwindDomainService).GetMethod(args[0])
                    ?? throw new MissingMethodException(nameof(NorthwindDomainService), args[0]);
                using (var service = new NorthwindDomainService())
                {
                    if (method.ReturnType == typeof(void))
                    {
                        var operation = Enum.Parse<DomainOperation>(method.Name.Replace(nameof(Customer), ""));
                        Console.WriteLine(service.Submit(new ChangeSet(new[] { Entry(operation, args) })));
                    }
                    else
                    {
                        var next = 1;
                        // A string parameter takes the next argument, or null once the arguments
                        // run out. Any other parameter gets every argument not yet used, parsed as
                        // ints into a List<int>, so "GetCustomersForDDS 1 2" passes [1, 2].
                        var parameters = method.GetParameters().Select(p => p.ParameterType == typeof(string)
                            ? (next < args.Length ? args[next++] : null)
                            : (object)args.Skip(next).Select(int.Parse).ToList()).ToArray();
                        foreach (var item in (IEnumerable)method.Invoke(service, BindingFlags.DoNotWrapExceptions, null, parameters, null))
                        {
                            // DeclaredOnly limits each line to properties that the item's own type
                            // declares, printed as Name=Value pairs joined by tabs.
                            Console.WriteLine(string.Join("\t", item.GetType().GetProperties(OwnProperties).Select(p => p.Name + "=" + p.GetValue(item))));
                        }
                    }
                }
                return 0;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.GetBaseException().Message);
                return 1;
            }
        }

        /// <summary>
        /// Each argument after the method name is split at its first '=' only, so a value may
        /// itself contain '='. For Update, the stored row with the given CustomerID is read through
        /// a second service and becomes the original, and properties not named are copied from it.
        /// That lookup throws if CustomerID is missing or unknown. For other operations, properties
        /// not named stay unset.
        /// </summary>
        private static ChangeSetEntry Entry(DomainOperation operation, string[] args)
        {
            var values = args.Skip(1).Select(a => a.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1]);
            Customer original = null;
            if (operation == DomainOperation.Update)
            {
                using (var reader = new NorthwindDomainService())
                {
                    original = reader.GetCustomers().AsEnumerable().First(c => c.CustomerID == values["CustomerID"]);
                }
            }
            var customer = new Customer();
            foreach (var property in typeof(Customer).GetProperties(OwnProperties))
            {
                var value = values.TryGetValue(property.Name, out var given) ? given : original == null ? null : property.GetValue(original);
                if (value != null)
                {
                    property.SetValue(customer, value);
                }
            }
            return new ChangeSetEntry(operation, customer, original);
        }
    }
}
