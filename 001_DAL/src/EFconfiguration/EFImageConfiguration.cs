/*
 * Maps the same link from Image's side, making Image the dependent that stores the Customer key.
 */
using Domain;

namespace DAL.EFconfiguration
{
    public class EFImageConfiguration : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<Image>
    {
        public EFImageConfiguration()
        {
            this.HasOptional(a => a.Customer)
                .WithOptionalDependent(b=>b.Image);
        }
    }
}
