/*
 * User entity carrying only an integer Id.
 */
namespace Domain
{
    public class User
    {
        public int Id { get; set; }
    }
}
