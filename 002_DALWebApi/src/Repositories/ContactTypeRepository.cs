using DALWebApi.Interfaces;
using Domain.Entities;

namespace DALWebApi.Repositories
{
  /// <summary>Calls the Web API's ContactType resource.</summary>
  public class ContactTypeRepository : Repository<ContactType>, IContactTypeRepository
  {
    public ContactTypeRepository(string baseUrl) : base(baseUrl)
    {
    }
  }
}
