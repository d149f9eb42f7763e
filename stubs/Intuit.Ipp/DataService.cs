// Stand-in for Intuit.Ipp.DataService and Intuit.Ipp.QueryFilter (QuickBooks SDK, not on NuGet): the remote QuickBooks Online service is not reachable here, so Add only gives the entity an id and returns it.
using System.Threading;
using Intuit.Ipp.Core;
using Intuit.Ipp.Data;

namespace Intuit.Ipp.DataService
{
    public class DataService
    {
        private static int lastId;

        public DataService(ServiceContext serviceContext)
        {
            ServiceContext = serviceContext;
        }

        public ServiceContext ServiceContext { get; }

        /// <summary>
        /// Stand-in for the remote create: returns the entity with a new id.
        /// </summary>
        public T Add<T>(T entity) where T : IEntity
        {
            if (entity is IntuitEntity intuitEntity)
            {
                intuitEntity.Id = Interlocked.Increment(ref lastId).ToString();
            }
            return entity;
        }
    }
}

namespace Intuit.Ipp.QueryFilter
{
    public class QueryService<T> where T : IEntity
    {
        public QueryService(ServiceContext serviceContext)
        {
            ServiceContext = serviceContext;
        }

        public ServiceContext ServiceContext { get; }
    }
}
