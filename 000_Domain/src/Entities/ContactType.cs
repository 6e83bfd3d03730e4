/*
 * Named kind of contact, which Contact references through ContactTypeId.
 */
namespace Domain.Entities
{
    public class ContactType
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
