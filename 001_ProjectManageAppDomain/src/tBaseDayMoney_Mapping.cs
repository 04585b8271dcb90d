/*
 * Entity Framework fluent configuration that maps tBaseDayMoney onto the tBaseDayMoney table,
 * keyed by sGuid.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations;

namespace ProjectManageApp.Domain
{
    public class tBaseDayMoney_Mapping : EntityTypeConfiguration<tBaseDayMoney>
    {
        public tBaseDayMoney_Mapping()
        {
            this.HasKey(t => t.sGuid);

            this.ToTable("tBaseDayMoney");
            // The key is a required non-Unicode string of at most 50 characters.
            this.Property(t => t.sGuid).HasColumnName("sGuid").IsRequired().IsUnicode(false).HasMaxLength(50);
            this.Property(t => t.sName).HasColumnName("sName").IsRequired().IsUnicode(false).HasMaxLength(50);
            // nDayMoney sets only its column name, so its type and nullability follow the Entity
            // Framework conventions for its property type.
            this.Property(t => t.nDayMoney).HasColumnName("nDayMoney");
        }
    }
}
