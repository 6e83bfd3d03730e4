using Domain.Entities;

namespace DALWebApi.Interfaces
{
  /// <summary>Repository of Person entities.</summary>
  public interface IPersonRepository : IRepository<Person>
  {
  }
}
