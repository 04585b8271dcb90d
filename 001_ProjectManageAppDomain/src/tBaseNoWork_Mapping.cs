/*
 * Maps tBaseNoWork to its table with a 50-character non-Unicode string key, a sort order, a
 * required non-Unicode name and a validity flag. It has the same shape as the tBaseMonth mapping
 * without the dates, and it declares no relationships.
 */
namespace ProjectManageApp.Domain
{
    using System.Data.Entity.ModelConfiguration;
    
    public class tBaseNoWork_Mapping : EntityTypeConfiguration<tBaseNoWork>
    {
        public tBaseNoWork_Mapping()
        {
            // Primary Key
            this.HasKey(t => t.sGuid);

            // Properties
            this.Property(t => t.sGuid)
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);

            this.Property(t => t.iSort)
                .HasColumnName("iSort");

            // With save-time validation enabled, Entity Framework rejects a name longer than 50
            // characters before it sends anything to the database.
            this.Property(t => t.sName)
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);

            this.Property(t => t.bValid)
                .HasColumnName("bValid");

            // Table & Column Mappings
            this.ToTable("tBaseNoWork");
            this.Property(t => t.sGuid).HasColumnName("sGuid");
            this.Property(t => t.iSort).HasColumnName("iSort");
            this.Property(t => t.sName).HasColumnName("sName");
            this.Property(t => t.bValid).HasColumnName("bValid");
        }
    }
}
