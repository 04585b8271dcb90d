/*
 * Maps the link rows between an operator and a role-menu entry, keyed by their own sGuid. Each row
 * holds two required foreign keys, and the two navigation collections on tBaseOperator and
 * tBaseRoleMenu are filled through them.
 */
#pragma warning disable 1591

namespace ProjectManageApp.Domain
{
    // tBaseOperatorRoleMenu
    public class tBaseOperatorRoleMenu_Mapping : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<tBaseOperatorRoleMenu>
    {
        public tBaseOperatorRoleMenu_Mapping()
        {
            this.HasKey(t => t.sGuid);
            this.ToTable("tBaseOperatorRoleMenu");
            this.Property(t => t.sGuid).HasColumnName("sGuid").IsRequired().IsUnicode(false).HasMaxLength(50);
            this.Property(t => t.sGuidtBaseOperator).HasColumnName("sGuidtBaseOperator").IsRequired().IsUnicode(false).HasMaxLength(50);
            this.Property(t => t.sGuidtBaseRoleMenu).HasColumnName("sGuidtBaseRoleMenu").IsRequired().IsUnicode(false).HasMaxLength(50);

            // Relationships
            this.HasRequired(t => t.tBaseOperator)
                .WithMany(t => t.tBaseOperatorRoleMenus)
                .HasForeignKey(d => d.sGuidtBaseOperator);
            // HasRequired makes both foreign keys non-nullable, so a row that points at only one
            // side can't be saved.
            this.HasRequired(t => t.tBaseRoleMenu)
                .WithMany(t => t.tBaseOperatorRoleMenus)
                .HasForeignKey(d => d.sGuidtBaseRoleMenu);

        }
    }
}
#pragma warning restore 1591
