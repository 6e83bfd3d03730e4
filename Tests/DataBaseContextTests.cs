/*
 * Checks the store schema Entity Framework derives from DataBaseContext without a database server.
 * It exports the model as EDMX and reads the storage (SSDL) section. It then asserts that Customer
 * holds only its key, that Image carries a nullable Customer_Id, and that Customer is the
 * principal of the single association.
 */
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using DAL;
using Xunit;

namespace Tests
{
    public class DataBaseContextTests
    {
        class NoServer : DbConfiguration, IManifestTokenResolver
        {
            public NoServer() { SetManifestTokenResolver(this); }
            /// <summary>
            /// Returning a fixed SQL Server 2008 manifest token keeps EF from opening a connection
            /// to ask the server for its version.
            /// </summary>
            public string ResolveManifestToken(DbConnection connection) => "2008";
        }

        [Fact]
        public void ImageRowHoldsTheOptionalKeyToItsCustomer()
        {
            DbConfiguration.SetConfiguration(new NoServer());
            var edmx = new StringBuilder();
            using (var writer = XmlWriter.Create(edmx))
            {
                EdmxWriter.WriteEdmx(new DataBaseContext(), writer);
            }
            XNamespace s = "http://schemas.microsoft.com/ado/2009/11/edm/ssdl";
            var doc = XDocument.Parse(edmx.ToString());
            // Lists a table's columns as Name:Nullable in document order, for example "Id:false
            // Customer_Id:true"; Single throws if the table is missing or repeated.
            string Columns(string table) => string.Join(" ", doc.Descendants(s + "EntityType")
                .Single(t => t.Attribute("Name").Value == table).Elements(s + "Property")
                .Select(p => p.Attribute("Name").Value + ":" + p.Attribute("Nullable").Value));
            Assert.Equal("Id:false", Columns("Customer"));
            Assert.Equal("Id:false Customer_Id:true", Columns("Image"));
            var link = doc.Descendants(s + "Association").Single();
            var principal = link.Descendants(s + "Principal").Single().Attribute("Role").Value;
            Assert.Equal("Self.Customer", link.Elements(s + "End")
                .Single(e => e.Attribute("Role").Value == principal).Attribute("Type").Value);
        }
    }
}
