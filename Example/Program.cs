using DALWebApi;
using Domain.Entities;
using System;

namespace Example
{
  /// <summary>Adds a person for each name given, then prints every person.</summary>
  public static class Program
  {
    public static void Main(string[] args)
    {
      using (var uow = new UOWWebApi())
      {
        foreach (var name in args)
        {
          uow.Persons.Add(new Person { FirstName = name });
        }
        foreach (var person in uow.Persons.All())
        {
          Console.WriteLine(person.Id + " " + person.FirstName);
        }
        uow.Commit();
      }
    }
  }
}
