/*
 * GNDataEntity is the Entity Framework ObjectContext for the GNCategory and GNContent entity sets,
 * and every constructor uses the default container "GNDataEntity". Its connection can come from a
 * named config entry, a raw connection string or an existing EntityConnection. Each query property
 * builds its ObjectQuery on first access and caches it for the life of the context. The AddTo
 * methods register new entities, which are inserted when SaveChanges runs.
 */
namespace Gleaner.SQLiteProvider
{
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.EntityClient;

    public partial class GNDataEntity : ObjectContext
    {
        /// <summary>
        /// "name=GNDataEntity" makes the base class look up the connection string with that name in
        /// configuration.
        /// </summary>
        public GNDataEntity()
            : base("name=GNDataEntity", "GNDataEntity")
        {
        }
    
        public GNDataEntity(string connectionString)
            : base(connectionString, "GNDataEntity")
        {
        }
    
        public GNDataEntity(EntityConnection connection)
            : base(connection, "GNDataEntity")
        {
        }
        private ObjectQuery<GNCategory> _GNCategory;

        public ObjectQuery<GNCategory> GNCategory
        {
            get
            {
                // The query is created lazily once per context instance and reused on later reads.
                if (_GNCategory == null)
                {
                    _GNCategory = base.CreateQuery<GNCategory>("[GNCategory]");
                }
                return _GNCategory;
            }
        }
        private ObjectQuery<GNContent> _GNContent;

        public ObjectQuery<GNContent> GNContent
        {
            get
            {
                if (_GNContent == null)
                {
                    _GNContent = base.CreateQuery<GNContent>("[GNContent]");
                }
                return _GNContent;
            }
        }

        public void AddToGNCategory(GNCategory gNCategory)
        {
            // The string must match the entity set name in the container, or AddObject cannot
            // place the entity.
            base.AddObject("GNCategory", gNCategory);
        }

        public void AddToGNContent(GNContent gNContent)
        {
            base.AddObject("GNContent", gNContent);
        }
    }
}
