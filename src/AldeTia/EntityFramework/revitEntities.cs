/*
 * Entity Framework 6 context over the Group, Subgroup and SubgroupParameter tables, plus two
 * stored procedures that return next sequence IDs. It is database-first: the model metadata comes
 * from the resources named in the connection string, so the parameterless constructor needs a
 * revitEntities entry in the config file.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Core.Objects;

namespace AldeTia.EntityFramework
{
    public class revitEntities : DbContext
    {
        public revitEntities(string sConnectionString)
            : base(sConnectionString)
        {
        }
        public revitEntities(System.Data.Common.DbConnection existingConnection, bool contextOwnsConnection)
            : base(existingConnection, contextOwnsConnection)
        {
        }
        public revitEntities()
            : base("name=revitEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here means the context works only with a connection string that carries
            // model metadata; otherwise Entity Framework would build a code-first model and fail
            // at this point.
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<Group> Group { get; set; }
        public virtual DbSet<Subgroup> Subgroup { get; set; }
        public virtual DbSet<SubgroupParameter> SubgroupParameter { get; set; }
    
        /// <summary>
        /// Runs the procedure at once with no parameters and returns the nullable long values it
        /// yields; callers take the first element as the next ID.
        /// </summary>
        public virtual ObjectResult<Nullable<long>> p_GetNextSequence_GroupIdSeq()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<long>>("p_GetNextSequence_GroupIdSeq");
        }
    
        public virtual ObjectResult<Nullable<long>> p_GetNextSequence_SubGroupParameterIdSeq()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<long>>("p_GetNextSequence_SubGroupParameterIdSeq");
        }
    }
}
