/*
 * Entity Framework 6 context for the Group, Subgroup and SubgroupParameter tables; its model comes
 * from embedded mapping metadata. It can be built from a connection string or name, from an
 * existing connection, or from the configuration entry revitEntities_Ixberia. It also exposes two
 * stored procedures that return the next value of an id sequence.
 */
namespace CustomerData_DataInterface.EntityFramework
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class revitEntities_Ixberia : DbContext
    {
        public revitEntities_Ixberia(string sConnectionString)
            : base(sConnectionString)
        {
        }

        /// <summary>
        /// When contextOwnsConnection is true, disposing the context also disposes the connection
        /// passed in.
        /// </summary>
        public revitEntities_Ixberia(System.Data.Common.DbConnection existingConnection, bool contextOwnsConnection)
                : base(existingConnection, contextOwnsConnection)
        {

        }


        public revitEntities_Ixberia()
            : base("name=revitEntities_Ixberia")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throws if EF tries to build the model from code. The context therefore works only
            // with a connection string that carries model metadata, such as the one from
            // Settings.CreateConnectionString.
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<Group> Group { get; set; }
        public virtual DbSet<Subgroup> Subgroup { get; set; }
        public virtual DbSet<SubgroupParameter> SubgroupParameter { get; set; }
    
        /// <summary>
        /// Each call runs the procedure once, and the returned ObjectResult can be enumerated only
        /// once to read the value.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Nullable<long>> p_GetNextSequence_GroupIdSeq()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<long>>("p_GetNextSequence_GroupIdSeq");
        }
    
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Nullable<long>> p_GetNextSequence_SubGroupParameterIdSeq()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<long>>("p_GetNextSequence_SubGroupParameterIdSeq");
        }
    }
}
