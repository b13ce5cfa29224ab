// Example: one SAT catalog look-up through 002 and a few company jobs through 008 (tags, banks), with the Local adapters.
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeTix.CommonApp.Client;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonEntities.Client;
using QuabeTix.CommonEntities.Schema;
using CommonAppAdapter = QuabeTix.CommonApp.Client.ClientConfiguration.ClientAdapter;
using CommonEntitiesAdapter = QuabeTix.CommonEntities.Client.ClientConfiguration.ClientAdapter;

namespace ClientExample
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Every client below is built with this empty authorization header.
            string authorizationHeader = string.Empty;
            // The company and instance IDs come from the CommonApp configuration class, not from
            // the CommonEntities one.
            Guid company = QuabeTix.CommonApp.Client.ClientConfiguration.IDENTITYWORKID;
            Guid instance = QuabeTix.CommonApp.Client.ClientConfiguration.INSTANCEID;

            // 002: código postal del catálogo del SAT.
            ZipPostal zip = new ZipPostalClient(authorizationHeader, CommonEntitiesAdapter.Local).GetByID(args.Length > 0 ? args[0] : "44100");
            // The zip code looked up is the first command-line argument if one is given, otherwise
            // 44100. Its CodeState then keys the state lookup.
            State state = new StateClient(authorizationHeader, CommonEntitiesAdapter.Local).GetByID(zip.CodeState);
            Console.WriteLine("Código postal {0}: {1}, municipio {2}", zip.ZipCode, state.Name, zip.CodeDelegation);

            // 008: etiqueta creada y leída por su nombre.
            var tags = new TagClient(authorizationHeader, CommonAppAdapter.Local);
            Tag tag = tags.GenerateTagObject();
            tag.StatusID = 1;
            tags.Create(new List<Tag> { tag }, company, instance);
            // Single() throws unless the name lookup returns exactly one tag.
            Tag stored = tags.GetByName(new List<string> { tag.Name }, company, instance).Tags.Single();
            Console.WriteLine("Etiqueta {0}: {1}", stored.ID, stored.Name);

            // 008: banco creado.
            var banks = new BankClient(authorizationHeader, CommonAppAdapter.Local);
            QuabeTix.CommonApp.Schema.Bank bank = banks.GenerateBankObject();
            bank.company = company;
            // Next's upper bound is exclusive, so the code ranges from 10000 to 99998 and varies
            // from run to run.
            bank.Code = new Random().Next(10000, 99999).ToString();
            banks.Create(new List<QuabeTix.CommonApp.Schema.Bank> { bank }, company);
            // Re-reads the bank by the ID it holds after Create; Single() throws unless exactly
            // one bank matches.
            Console.WriteLine("Banco {0}: {1} ({2})", bank.Code, banks.Get(b => b.ID == bank.ID, company).Bank.Single().Name, bank.RFC);
        }
    }
}
