/*
 * Builds tag relation type details from three configuration entries and returns the ones asked
 * for, keyed by type ID. GetTypes reads each entry through ConfigManager on every call, and
 * ToRelationDetail splits it on semicolons into ID, short name, service URL and token parameters
 * ID. GetTypeInformation rejects unknown IDs, listing them one per line, then maps each requested
 * ID to its detail.
 */
using LanvoDor.Common.Config;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuabeTix.CommonApp.Constants
{
    public class TagRelationInformationTypeHelper
    {

        public static Dictionary<Guid, TagRelationTypeDetail> GetTypeInformation(IEnumerable<Guid> types)
        {
            var tmpConfig = new List<TagRelationTypeDetail>(GetTypes());

            // Every requested ID must match a configured type; Except also drops repeats, so each
            // bad ID is listed once.
            var invalidguids = types.Except(tmpConfig.Select(x => x.TypeID));
            var retvalue = new Dictionary<Guid, TagRelationTypeDetail>();
            if (invalidguids.Any())
            {
                throw new ArgumentException("Invalid arguments: " + GetFormatedGuid(invalidguids));
            }

            // ToDictionary throws if two configuration entries share a type ID.
            var dictionary = tmpConfig.ToDictionary(k => k.TypeID, v => v);
            foreach (var item in types)
            {
                // A requested ID given twice passes the check above but makes this Add throw.
                retvalue.Add(item, dictionary[item]);
            }

            return retvalue;
        }

        private static TagRelationTypeDetail ToRelationDetail(string element)
        {
            var tmp = new TagRelationTypeDetail();

            // Expects at least four fields in order; fewer make indexing throw, and a non-GUID
            // first or fourth field makes Guid.Parse throw.
            var values = element.Split(';');
            tmp.TypeID = Guid.Parse(values[0]);
            tmp.TypeShortName = values[1];
            tmp.ServiceURL = values[2];
            tmp.TokenParametersID = Guid.Parse(values[3]);

            return tmp;
        }

        private static List<TagRelationTypeDetail> GetTypes()
        {
            var retvalue = new List<TagRelationTypeDetail>();

            retvalue.Add(ToRelationDetail(ConfigManager.GetValue("AccountTagInformation")));
            retvalue.Add(ToRelationDetail(ConfigManager.GetValue("JournalEntryTagInformation")));
            retvalue.Add(ToRelationDetail(ConfigManager.GetValue("JournalEntryMovementTagInformation")));

            return retvalue;
        }

        private static string GetFormatedGuid(IEnumerable<Guid> guids)
        {
            var listofIDs = guids.Select(x => x.ToString()).ToList();

            // Aggregate has no seed, but it is only reached with a nonempty sequence after the Any
            // check; IDs a and b give "a\nb".
            var strings = listofIDs.Aggregate((workingSentence, next) => workingSentence + "\n" + next);

            return strings;
        }
    }
}
