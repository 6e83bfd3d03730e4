/*
 * Exercises the unit of work's Person, Contact and ContactType repositories end to end over HTTP.
 * Each test adds its own rows and checks them by the Ids the server hands back rather than by
 * counting rows.
 */
using DALWebApi;
using Domain.Entities;
using System.Net.Http;
using Xunit;

namespace Tests
{
  /// <summary>Runs the unit of work against the Web API stand-in, which must be running.</summary>
  public class UOWWebApiTests
  {
    /// <summary>
    /// xUnit builds a new instance of the test class for each test, so every test gets its own
    /// UOWWebApi.
    /// </summary>
    private readonly UOWWebApi _uow = new UOWWebApi();

    [Fact]
    public void PersonsAreAddedReadUpdatedAndDeleted()
    {
      var ann = _uow.Persons.Add(new Person { FirstName = "Ann" });
      var bob = _uow.Persons.Add(new Person { FirstName = "Bob" });
      var all = _uow.Persons.All();
      Assert.Contains(all, p => p.Id == ann.Id && p.FirstName == "Ann");
      Assert.Contains(all, p => p.Id == bob.Id && p.FirstName == "Bob");
      Assert.Equal("Bob", _uow.Persons.GetById(bob.Id).FirstName);
      bob.LastName = "Lee";
      _uow.Persons.Update(bob.Id, bob);
      Assert.Equal("Lee", _uow.Persons.GetById(bob.Id).LastName);
      _uow.Persons.Delete(ann.Id);
      // After Delete, GetById gets a non-success status, which EnsureSuccessStatusCode raises as
      // HttpRequestException.
      Assert.Throws<HttpRequestException>(() => _uow.Persons.GetById(ann.Id));
    }

    [Fact]
    public void ContactsAndContactTypesUseTheirOwnResources()
    {
      var person = _uow.Persons.Add(new Person { FirstName = "Cy" });
      var type = _uow.ContactTypes.Add(new ContactType { Name = "email" });
      var contact = _uow.Contacts.Add(new Contact { Value = "cy@mail", PersonId = person.Id, ContactTypeId = type.Id });
      Assert.Equal("email", _uow.ContactTypes.GetById(type.Id).Name);
      var read = _uow.Contacts.GetById(contact.Id);
      Assert.Equal(("cy@mail", person.Id, type.Id), (read.Value, read.PersonId, read.ContactTypeId));
      Assert.All(_uow.Contacts.All(), c => Assert.NotNull(c.Value));
      Assert.All(_uow.ContactTypes.All(), t => Assert.NotNull(t.Name));
    }

    [Fact]
    public void SameRepositoryIsHandedOutTwice()
    {
      // Passes only if Persons returns a stored instance rather than building a new repository on
      // each read.
      Assert.Same(_uow.Persons, _uow.Persons);
    }
  }
}
