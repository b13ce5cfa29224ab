/*
 * Looks up SAT catalog rows through a small StaticRepository<T> subclass that loads the
 * file-system catalog. Get by primary key returns one row or null, and Find filters the rows with
 * a predicate.
 */
using QuabeTix.CommonEntities.CatalogReader;
using QuabeTix.CommonEntities.Schema;
using Xunit;

namespace Program.Tests
{
    // SAT catalog look-ups through 010's StaticRepository<T> over the embedded catalog data.
    public class CatalogReaderTests
    {
        /// <summary>
        /// Its constructor only calls Initialize with the FileSystem repository type; each test
        /// builds a new one.
        /// </summary>
        private class SatCatalog<T> : StaticRepository<T> where T : class
        {
            public SatCatalog() { Initialize(RepositoryConfiguration.RepositoryType.FileSystem); }
        }

        [Fact]
        public void GetFindsZipCodeByPrimaryKey()
        {
            ZipPostal zip = new SatCatalog<ZipPostal>().Get("44100");

            Assert.Equal("JAL", zip.CodeState);
            Assert.Equal("039", zip.CodeDelegation);
            Assert.Equal("1.0", zip.Version);
        }

        [Fact]
        public void FindSelectsMunicipalityOfItsState()
        {
            var found = new SatCatalog<Delegation>().Find(d => d.Code == "039" && d.CodeState == "NLE");

            // Delegation code "039" also belongs to JAL (the 44100 row above), so the CodeState
            // condition is what narrows the result to one row.
            Assert.Equal("Monterrey", Assert.Single(found).Name);
        }

        [Fact]
        public void GetGivesNullForUnknownKey()
        {
            Assert.Null(new SatCatalog<Currency>().Get("ZZZ"));
        }
    }
}
