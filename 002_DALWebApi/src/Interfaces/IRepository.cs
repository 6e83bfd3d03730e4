using System.Collections.Generic;

namespace DALWebApi.Interfaces
{
  /// <summary>Persistence methods shared by every repository.</summary>
  public interface IRepository<T>
  {
    List<T> All();
    T GetById(int id);
    T Add(T entity);
    void Update(int id, T entity);
    void Delete(int id);
  }
}
