/*
 * Maps Customer.Image as an optional one-to-one link, with Customer as the principal.
 */
using Domain;

namespace DAL.EFconfiguration
{
    public class EFCustomerConfiguration:System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<Customer>
    {
        public EFCustomerConfiguration()
        {
            this.HasOptional(a => a.Image)
                .WithOptionalPrincipal(b => b.Customer);
        }
    }
}
