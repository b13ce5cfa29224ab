/*
 * Keeps INPC records keyed by year and month in a repository and reads them back by year, by year
 * range or by single month. Writes take YearMonthINPCValue items, which INPCValidator checks
 * first; existing records are then loaded with one query and matched to the inputs by exact year
 * and month pair. The repository is either injected or, with the parameterless constructor, a
 * LocalRepository over BritevexContext.
 */
using LanvoDor.LocalStorage;
using LanvoDor.LocalStorage.Common;
using LanvoDor.LocalStorage.ManageException;
using LanvoDor.Storage.CommonEntities.Provider;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using QuabeTix.CommonEntities.Validator;

namespace QuabeTix.CommonEntities.Core
{
    public class INPCManager : RecordBase2<INPC>, IINPCManager
    {
        public INPCManager(IRepository3<INPC> repository)
        {
            this.repository = repository;
        }

        public INPCManager()
        {
            repository = new LocalRepository<INPC, BritevexContext>();
        }

        public async Task CreateIfNotExists(params YearMonthINPCValue[] inpcsToSet)
        { 
            INPCValidator.ValidateCreationUpdateFields(inpcsToSet);

            IEnumerable<int> years = inpcsToSet.Select(y => y.Year).Distinct();
            IEnumerable<MonthEnum> months = inpcsToSet.Select(m => m.Month).Distinct();

            // The query matches any listed year with any listed month, so it can load extra
            // records: for inputs 2020-January and 2021-February it also returns 2020-February and
            // 2021-January. The exact pair match below filters those out.
            List<INPC> existingRecords = await repository.FindAsync(i => years.Contains(i.Year) && months.Contains(i.Month), maxDocuments: 10000);

            List<INPC> toCreate = new List<INPC>();

            foreach(YearMonthINPCValue inpctoSet in inpcsToSet)
            {
                INPC existingINPC = existingRecords.FirstOrDefault(e => e.Month == inpctoSet.Month && e.Year == inpctoSet.Year);
                // For a matched pair only the loaded object's Value is assigned, and only
                // unmatched pairs are passed to CreateAsync.
                if (existingINPC != null)
                {
                    existingINPC.Value = inpctoSet.Value;
                }
                else
                { toCreate.Add(new INPC(inpctoSet)); }
            }

            if (toCreate.Any())
                await repository.CreateAsync(toCreate.ToList());
        }

        public async Task SetAsync(params YearMonthINPCValue[] inpcsToSet)
        {
            INPCValidator.ValidateCreationUpdateFields(inpcsToSet);

            // Uses the same year-by-month cross query as CreateIfNotExists, written inline against
            // inpcsToSet, so the exact pair match below is again needed.
            List<INPC> existingRecords = await repository.FindAsync(i => inpcsToSet.Select(y => y.Year).Contains(i.Year) && inpcsToSet.Select(m => m.Month).Contains(i.Month), maxDocuments: 0);

            List<INPC> toUpdate = new List<INPC>();
            List<INPC> toCreate = new List<INPC>();

            foreach (YearMonthINPCValue inpctoSet in inpcsToSet)
            {
                INPC existingINPC = existingRecords.FirstOrDefault(e => e.Month == inpctoSet.Month && e.Year == inpctoSet.Year);
                if (existingINPC != null)
                {
                    existingINPC.Value = inpctoSet.Value;
                    toUpdate.Add(existingINPC);
                }
                else
                { toCreate.Add(new INPC(inpctoSet)); }
            }

            // Updates are written before creates, and each call is skipped when its list is empty.
            if (toUpdate.Any())
                await repository.UpdateAsync(toUpdate.ToList());

            if (toCreate.Any())
                await repository.CreateAsync(toCreate.ToList());
        }

        public async Task<IEnumerable<YearINPC>> GetFromYearRangeAsync(int startyear, int endyear)
        {
            var entities = await repository.FindAsync(r => r.Year >= startyear && r.Year <= endyear, maxDocuments: 10000);

            //Agrupa por año.
            var groupedEntities = entities.OrderByDescending(e => e.Year).GroupBy(e => e.Year);

            //Regresa
            return groupedEntities.Select(ge => new YearINPC(ge.Key, ge.AsEnumerable()));
        }

        public async Task<YearINPC> GetByYearAsync(int year)
        {
            var entities = await repository.FindAsync(r => r.Year == year, maxDocuments: 10000);

            //Agrupa por año.
            var groupedEntities = entities.GroupBy(e => e.Year);

            //Regresa
            return groupedEntities.Select(ge => new YearINPC(ge.Key, ge.AsEnumerable())).FirstOrDefault();
        }

        public async Task<YearMonthINPCValue> GetByYearAndMonthAsync(MonthEnum month, int year)
        {
            var entities = await repository.FindAsync(r => r.Year == year && month == r.Month, maxDocuments: 10000);

            //Regresa
            return entities.Select(y => new YearMonthINPCValue(y)).FirstOrDefault();
        }

        protected override string GetRepositoryName()
        {
            return "INPCManager";
        }
    }
}
