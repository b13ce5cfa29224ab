/*
 * Looks up a location for the postal code in the first command-line argument and prints it as
 * JSON; an empty argument or any exception prints a fallback result instead.
 */
using QuabeTix.CommonApp.Client;
using QuabeTix.CommonApp.Schema;
using Newtonsoft.Json;
using System;

namespace BradaZa
{
    public class Program
    {
        private static void Main(string[] args)
        {
            try
            {
                // With no arguments, args[0] throws here, so control goes to the catch below.
                if (args[0].Length > 0)
                {
                    string codigoPostal = args[0];
                    LocationClientLocal locationClientLocal = new LocationClientLocal(string.Empty);
                    LocationResult locationResult = locationClientLocal.GetByZipCode(codigoPostal);
                    Console.WriteLine(JsonConvert.SerializeObject(locationResult));
                }
                else
                {
                    Console.WriteLine(JsonConvert.SerializeObject(NotValid(args[0])));
                }
            }
            catch (Exception)
            {
                // Rechecks args so building the fallback cannot throw again; with no arguments,
                // ZipCode is empty.
                Console.WriteLine(JsonConvert.SerializeObject(NotValid(args != null && args.Length > 0 ? args[0] : string.Empty)));
            }
        }

        public static LocationResult NotValid(string codigo)
        {
            return new LocationResult() { ZipCode = codigo, State = "No Valido", Delegation = "No Valido" };
        }
    }
}
