/*
 * Configures, through Entity Framework's fluent API, how tBaseChargesItem maps onto the
 * tBaseChargesItem table, with sGuid as its key.
 */
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations;

namespace ProjectManageApp.Domain
{
    // tBaseChargesItem
    public class tBaseChargesItem_Mapping : EntityTypeConfiguration<tBaseChargesItem>
    {
        public tBaseChargesItem_Mapping()
        {
            this.HasKey(t => t.sGuid);
            this.ToTable("tBaseChargesItem");
            // Required and non-Unicode with length 50 gives a varchar(50) column; Entity
            // Framework's validation rejects a null or longer value on save.
            this.Property(t => t.sGuid).HasColumnName("sGuid").IsRequired().IsUnicode(false).HasMaxLength(50);
            this.Property(t => t.iSort).HasColumnName("iSort");
            this.Property(t => t.sName).HasColumnName("sName").IsRequired().IsUnicode(false).HasMaxLength(50);
            this.Property(t => t.bValid).HasColumnName("bValid");
        }
    }
}
