using DALWebApi.Interfaces;
using Domain.Entities;

namespace DALWebApi.Repositories
{
  /// <summary>Calls the Web API's Person resource.</summary>
  public class PersonRepository : Repository<Person>, IPersonRepository
  {
    public PersonRepository(string baseUrl) : base(baseUrl)
    {
    }
  }
}
