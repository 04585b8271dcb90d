/*
 * Maps tWorkEditLog onto the tWorkEditLog table for Entity Framework. Each row records the
 * operator, the type and object of the operation, a value, when it was created, and the client IP
 * and MAC, and every string column is required.
 */
using System.Data.Entity.ModelConfiguration;

namespace ProjectManageApp.Domain
{
    public class tWorkEditLog_Mapping : EntityTypeConfiguration<tWorkEditLog>
    {
        public tWorkEditLog_Mapping()
        {
            this.HasKey(t => t.sGuid);
            this.ToTable("tWorkEditLog");
            this.Property(t => t.sGuid)
                .HasColumnName("sGuid")
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);
            this.Property(t => t.sGuidtBaseOperator)
                .HasColumnName("sGuidtBaseOperator")
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);
            // The operator name keeps the default Unicode setting, unlike the operator key, so
            // names may use any characters.
            this.Property(t => t.sNametBaseOperator)
                .HasColumnName("sNametBaseOperator")
                .IsRequired()
                .HasMaxLength(50);
            this.Property(t => t.sOperatorType)
                .HasColumnName("sOperatorType")
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);
            this.Property(t => t.sOperatorObject)
                .HasColumnName("sOperatorObject")
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);
            // No maximum length is set and Unicode is left on, so sValue has no length cap here
            // and can hold long content.
            this.Property(t => t.sValue)
                .HasColumnName("sValue")
                .IsRequired();
            this.Property(t => t.dCreateDateTime)
                .HasColumnName("dCreateDateTime");
            // The IP and MAC are stored as non-Unicode text of up to 50 characters and must be
            // supplied on every insert.
            this.Property(t => t.sIP)
                .HasColumnName("sIP")
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);
            this.Property(t => t.sMAC)
                .HasColumnName("sMAC")
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);
            this.Property(t => t.sRemark)
                .HasColumnName("sRemark")
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(50);
        }
    }
}
