/*
 * Customer record whose Image navigation is mirrored by Image.Customer.
 */
namespace Domain
{
    public class Customer
    {
        public int Id { get; set; }
        public Image Image { get; set; }
    }
}
