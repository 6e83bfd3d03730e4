using DALWebApi.Interfaces;
using Domain.Entities;

namespace DALWebApi.Repositories
{
  /// <summary>Calls the Web API's Contact resource.</summary>
  public class ContactRepository : Repository<Contact>, IContactRepository
  {
    public ContactRepository(string baseUrl) : base(baseUrl)
    {
    }
  }
}
