using DALWebApi.Interfaces;
using DALWebApi.Repositories;
using Domain.Entities;
using System;
using System.Collections.Generic;

namespace DALWebApi
{
  /// <summary>
  /// Holds one repository per interface type, created on first request and reused for the life of
  /// this instance. No locking is done, so one instance should not be shared across threads.
  /// </summary>
  public class UOWWebApi : IUOWWebApi, IDisposable
  {
    /// <summary>
    /// Defines a dictionary containing key-value pairs whose keys
    /// are repository types and whose value are factories for
    /// their corresponding repositories defined using anonymous functions.
    /// </summary>
    private readonly IDictionary<Type, Func<string, object>> _repositoryFactories;
    protected Dictionary<Type, object> Repositories { get; private set; }

    /// <summary>
    /// Implement a getter that returns a Person repository.
    /// This is a custom repository.    
    /// </summary>
    public IPersonRepository Persons
    {
      get
      {
        // The base URL only reaches the factory on the first call; later calls return the cached
        // repository whatever URL is passed.
        return this.GetRepo<IPersonRepository>("https://localhost:44302/api/Person/");
      }
    }

    /// <summary>
    /// Implement a getter that returns a Contact repository.
    /// This is a custom repository.    
    /// </summary>
    public IContactRepository Contacts
    {
      get
      {
        return this.GetRepo<IContactRepository>("https://localhost:44302/api/Contact/");
      }
    }

    /// <summary>
    /// Implement a getter that returns a ContactType repository.
    /// This is a custom repository.    
    /// </summary>
    public IContactTypeRepository ContactTypes
    {
      get
      {
        return this.GetRepo<IContactTypeRepository>("https://localhost:44302/api/ContactType/");
      }
    }
    
    /// <summary>
    /// Constructor to create a unit of work instance.
    /// </summary>
    public UOWWebApi()
    {
      // Created empty; repositories are added lazily by GetRepo.
      Repositories = new Dictionary<Type, object>();
      _repositoryFactories = GetCustomFactories();
    }

    private T GetRepo<T>(string baseUrl) where T : class
    {
      object repo;
      // TryGetValue leaves repo null when the type is absent, so a null check covers both a
      // missing key and a stored null.
      Repositories.TryGetValue(typeof(T), out repo);

      if (repo != null)
      {
        // A repo was previously created, return it. 
        // The null coalescing operator (??) could have been used here.
        return (T)repo;
      }
      // This is a web persistence implementation ...
      // This is a custom repository.      
      // Be sure to call the parameterized ctor and pass the baseUrl. 
      Func<string, object> factory;
      _repositoryFactories.TryGetValue(typeof(T), out factory);
      // Only IPersonRepository, IContactRepository and IContactTypeRepository have factories; any
      // other T ends here.
      if (factory == null)
      {
        throw new Exception("No factory found!");
      }

      // Note the parameter in the call to Invoke() method.
      repo = factory(baseUrl); // defined in GetCustomFactories()      
      // Caching after construction means a factory that throws stores nothing, and the next call
      // retries.
      Repositories[typeof(T)] = repo;
      return (T)repo;
    }

    /// <summary>
    /// Create and return a dictionary containing mappings between custom repository types
    /// and anonymous functions used to create instances of those repositories.
    /// </summary>
    /// <returns></returns>
    private static IDictionary<Type, Func<string, object>> GetCustomFactories()
    {
      // Each lambda expression takes a baseUrl parameter which is
      // used to create a repository object of a specific type.
      return new Dictionary<Type, Func<string, object>>
            {
                {
                    typeof (IPersonRepository),
                    (baseUrl) => new PersonRepository(baseUrl)
                },
                {
                    typeof (IContactTypeRepository),
                    (baseUrl) => new ContactTypeRepository(baseUrl)
                },
                {
                    typeof (IContactRepository),
                    (baseUrl) => new ContactRepository(baseUrl)
                }
            };
    }

    /// <summary>
    /// Each repository talks to the service directly, so there is nothing pending to flush here.
    /// </summary>
    public void Commit()
    {
      // No context is available.
      // The back-end will handle the persistence.
    }

    /// <summary>
    /// Dispose this unit of work.
    /// </summary>
    public void Dispose()
    {
      // Nothing to dispose.
      // No DbContext was created.
    }
  }
}
