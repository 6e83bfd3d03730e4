using Domain.Entities;

namespace DALWebApi.Interfaces
{
  /// <summary>Repository of Contact entities.</summary>
  public interface IContactRepository : IRepository<Contact>
  {
  }
}
