// Stand-in for WCF RIA Services: the members that NorthwindDomainService and its host call.
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.ServiceModel.DomainServices.Server;

namespace System.ServiceModel.DomainServices.Hosting
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class EnableClientAccessAttribute : Attribute
    {
    }
}

namespace System.ServiceModel.DomainServices.Server
{
    public enum DomainOperation
    {
        Insert,
        Update,
        Delete
    }

    public class ChangeSetEntry
    {
        public ChangeSetEntry(DomainOperation operation, object entity, object originalEntity = null)
        {
            Operation = operation;
            Entity = entity;
            OriginalEntity = originalEntity;
        }

        public DomainOperation Operation { get; }
        public object Entity { get; }
        public object OriginalEntity { get; }
    }

    public class ChangeSet
    {
        public ChangeSet(IEnumerable<ChangeSetEntry> changeSetEntries)
        {
            ChangeSetEntries = changeSetEntries.ToList();
        }

        public IEnumerable<ChangeSetEntry> ChangeSetEntries { get; }

        public TEntity GetOriginal<TEntity>(TEntity clientEntity) where TEntity : class
        {
            return (TEntity)ChangeSetEntries.First(e => e.Entity == clientEntity).OriginalEntity;
        }
    }

    public abstract class DomainService : IDisposable
    {
        protected ChangeSet ChangeSet { get; private set; }

        /// <summary>
        /// Unlike WCF RIA Services, this Submit needs no prior Initialize call and skips
        /// authorization and validation. It also finds each change method only by the exact
        /// operation name followed by the entity type name, such as InsertCustomer, rather than by
        /// the library's wider naming conventions or attributes.
        /// </summary>
        public bool Submit(ChangeSet changeSet)
        {
            ChangeSet = changeSet;
            foreach (var entry in changeSet.ChangeSetEntries)
            {
                GetType().GetMethod(entry.Operation.ToString() + entry.Entity.GetType().Name)
                    .Invoke(this, Reflection.BindingFlags.DoNotWrapExceptions, null, new[] { entry.Entity }, null);
            }
            return PersistChangeSet();
        }

        protected abstract bool PersistChangeSet();

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}

namespace System.ServiceModel.DomainServices.EntityFramework
{
    public abstract class LinqToEntitiesDomainService<TContext> : DomainService where TContext : ObjectContext, new()
    {
        private TContext objectContext;

        protected TContext ObjectContext
        {
            get
            {
                if (objectContext == null)
                {
                    objectContext = new TContext();
                }
                return objectContext;
            }
        }

        protected override bool PersistChangeSet()
        {
            ObjectContext.SaveChanges();
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && objectContext != null)
            {
                objectContext.Dispose();
            }
        }
    }

    public static class ObjectContextExtensions
    {
        public static void AttachAsModified<TEntity>(this ObjectSet<TEntity> objectSet, TEntity current, TEntity original) where TEntity : class
        {
            objectSet.Attach(current);
            objectSet.ApplyOriginalValues(original);
        }
    }
}
