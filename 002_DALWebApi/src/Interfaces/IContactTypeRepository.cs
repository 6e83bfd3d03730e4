using Domain.Entities;

namespace DALWebApi.Interfaces
{
  /// <summary>Repository of ContactType entities.</summary>
  public interface IContactTypeRepository : IRepository<ContactType>
  {
  }
}
