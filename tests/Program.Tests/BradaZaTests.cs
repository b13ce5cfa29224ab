/*
 * Runs the BradaZa executable from its build output with a zip code argument and compares the
 * single JSON object it prints, for a known code, an unknown code and an empty argument. A last
 * test reads the whole location catalog in-process through LocationClientLocal and checks every
 * entry has a state and a municipality.
 */
using System.IO;
using QuabeTix.CommonApp.Client;
using QuabeTix.CommonApp.Schema;
using Xunit;

namespace Program.Tests
{
    /// <summary>BradaZa run as a process from its build output, as its users start it; then 008 LocationClientLocal.</summary>
    public class BradaZaTests
    {
        /// <summary>
        /// Output("001_BradaZa") gives the program's build folder, and the path points to the
        /// executable named BradaZa inside it.
        /// </summary>
        private static readonly string BradaZa = Path.Combine(ConsoleProgramsTests.Output("001_BradaZa"), "BradaZa");

        [Fact]
        public void BradaZa_KnownZipCode_PrintsStateAndMunicipality()
        {
            Assert.Equal("{\"ZipCode\":\"44100\",\"State\":\"Jalisco\",\"Delegation\":\"Guadalajara\"}", ConsoleProgramsTests.Run(BradaZa, "44100").Output);
        }

        [Fact]
        public void BradaZa_UnknownZipCode_PrintsAnEmptyLocation()
        {
            // LocationManager returns a new LocationResult when the catalog has no such zip code.
            Assert.Equal("{\"ZipCode\":null,\"State\":null,\"Delegation\":null}", ConsoleProgramsTests.Run(BradaZa, "99999").Output);
        }

        [Fact]
        public void BradaZa_EmptyArgument_NoValido()
        {
            // The quoted pair makes the argument an empty string. The output keeps ZipCode "" and
            // fills both names with "No Valido", unlike the nulls for an unknown code.
            Assert.Equal("{\"ZipCode\":\"\",\"State\":\"No Valido\",\"Delegation\":\"No Valido\"}", ConsoleProgramsTests.Run(BradaZa, "\"\"").Output);
        }

        [Fact]
        public void LocationClientLocal_GetAll_EveryZipCodeOfTheCatalogWithItsStateAndMunicipality()
        {
            var all = new LocationClientLocal(string.Empty).GetAll();
            Assert.Contains(all, l => l.ZipCode == "64000" && l.State == "Nuevo León" && l.Delegation == "Monterrey");
            // Checks every entry, so one row missing a name fails the test.
            Assert.All(all, l => Assert.False(string.IsNullOrEmpty(l.State) || string.IsNullOrEmpty(l.Delegation)));
        }
    }
}
