/*
 * Contact value linked to a Person and a ContactType by Id only.
 */
namespace Domain.Entities
{
    public class Contact
    {
        public int Id { get; set; }
        public string Value { get; set; }
        public int PersonId { get; set; }
        public int ContactTypeId { get; set; }
    }
}
