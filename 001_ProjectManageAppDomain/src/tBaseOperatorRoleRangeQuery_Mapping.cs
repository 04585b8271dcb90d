/*
 * Maps operator and range-query pairs to their own table, keyed by sGuid.
 */
#pragma warning disable 1591

namespace ProjectManageApp.Domain
{
    // tBaseOperatorRoleRangeQuery
    public class tBaseOperatorRoleRangeQuery_Mapping : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<tBaseOperatorRoleRangeQuery>
    {
        public tBaseOperatorRoleRangeQuery_Mapping()
        {
            this.HasKey(t => t.sGuid);
            this.ToTable("tBaseOperatorRoleRangeQuery");
            this.Property(t => t.sGuid).HasColumnName("sGuid").IsRequired().IsUnicode(false).HasMaxLength(50);
            this.Property(t => t.sGuidtBaseOperator).HasColumnName("sGuidtBaseOperator").IsRequired().IsUnicode(false).HasMaxLength(50);
            // No relationship is configured here, unlike the role-menu mapping, so both Guid
            // columns stay plain scalar values with no navigation properties.
            this.Property(t => t.sGuidtBaseRoleRangeQuery).HasColumnName("sGuidtBaseRoleRangeQuery").IsRequired().IsUnicode(false).HasMaxLength(50);
        }
    }
}
#pragma warning restore 1591
