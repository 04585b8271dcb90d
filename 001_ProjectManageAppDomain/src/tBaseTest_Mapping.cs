/*
 * Entity Framework fluent configuration that maps tBaseTest onto the tBaseTest table, keyed by a
 * required non-Unicode sGuid of at most 50 characters.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations;

namespace ProjectManageApp.Domain
{
    public class tBaseTest_Mapping : EntityTypeConfiguration<tBaseTest>
    {
        public tBaseTest_Mapping()
        {
            this.HasKey(t => t.sGuid);

            this.ToTable("tBaseTest");
            this.Property(t => t.sGuid).HasColumnName("sGuid").IsRequired().IsUnicode(false).HasMaxLength(50);
            this.Property(t => t.iSort).HasColumnName("iSort");
            this.Property(t => t.sName).HasColumnName("sName").IsRequired().IsUnicode(false).HasMaxLength(50);
            this.Property(t => t.bValid).HasColumnName("bValid");
            // Both text columns, sName and sBookName, are required non-Unicode strings of at most
            // 50 characters.
            this.Property(t => t.sBookName).HasColumnName("sBookName").IsRequired().IsUnicode(false).HasMaxLength(50);
            // nPrice sets only its column name, so its storage type comes from convention.
            this.Property(t => t.nPrice).HasColumnName("nPrice");
        }
    }
}
