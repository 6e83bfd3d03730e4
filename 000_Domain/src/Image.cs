/*
 * Image that points back to its Customer, mirroring Customer.Image.
 */
namespace Domain
{
    public class Image
    {
        public int Id { get; set; }
        public Customer Customer { get; set; }
    }
}
