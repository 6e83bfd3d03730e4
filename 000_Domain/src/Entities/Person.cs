/*
 * Person's first and last names; Contact refers to it through PersonId.
 */
namespace Domain.Entities
{
    public class Person
    {
        public int Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }
}
