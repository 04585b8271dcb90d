/*
 * Maps tBaseOperator to the tBaseOperator table: a string key, a Unicode display name, a
 * non-Unicode login name, a 100-character password column and an 8-byte Timestamp that the
 * database fills in. Because Timestamp is computed, Entity Framework reads it back after inserts
 * and updates and never writes it.
 */
namespace ProjectManageApp.Domain
{
    using System.Data.Entity.ModelConfiguration;
    
    public class tBaseOperator_Mapping : EntityTypeConfiguration<tBaseOperator>
    {
        public tBaseOperator_Mapping()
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

            this.Property(t => t.sName)
                .IsRequired()
                .HasMaxLength(50);

            // sLoginName is required and non-Unicode, and this mapping adds no unique index for
            // it.
            this.Property(t => t.sLoginName)
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);

            // This column allows 100 characters, twice the limit of the other text columns, but it
            // is non-Unicode, so any stored value must fit in single-byte characters.
            this.Property(t => t.sPassWord)
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(100);

            this.Property(t => t.bValid)
                .HasColumnName("bValid");

            // A computed, fixed-length 8-byte column matches a SQL Server rowversion. It is not
            // marked IsRowVersion or IsConcurrencyToken, so Entity Framework leaves it out of the
            // WHERE clauses of updates.
            this.Property(t => t.Timestamp)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Computed)
                .IsRequired()
                .IsFixedLength()
                .HasMaxLength(8);

            // Table & Column Mappings
            this.ToTable("tBaseOperator");
            this.Property(t => t.sGuid).HasColumnName("sGuid");
            this.Property(t => t.iSort).HasColumnName("iSort");
            this.Property(t => t.sName).HasColumnName("sName");
            this.Property(t => t.sLoginName).HasColumnName("sLoginName");
            this.Property(t => t.sPassWord).HasColumnName("sPassWord");
            this.Property(t => t.bValid).HasColumnName("bValid");
            this.Property(t => t.Timestamp).HasColumnName("Timestamp");
        }
    }
}
