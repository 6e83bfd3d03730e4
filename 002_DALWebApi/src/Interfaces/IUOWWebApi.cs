namespace DALWebApi.Interfaces
{
  /// <summary>
  /// Contract for the unit of work; callers get each repository through its property rather than
  /// constructing one, so each repository is created once per unit of work.
  /// </summary>
  public interface IUOWWebApi
  {
    /// <summary>
    /// Complete a transaction against persistence.
    /// </summary>
    void Commit();
    
    /// <summary>
    /// Gets the Person repository which is a custom repository
    /// containing extra persistence methods.
    /// </summary>
    IPersonRepository Persons { get; }
    
    /// <summary>
    /// Gets the Contact repository which is a custom repository
    /// containing extra persistence methods.
    /// </summary>
    IContactRepository Contacts { get; }

    /// <summary>
    /// Gets the Contact type repository which is a custom repository
    /// containing extra persistence methods.
    /// </summary>
    IContactTypeRepository ContactTypes { get; }    
  }
}
