/*
 * Creates, updates and reads base exchange rates through the generic record base. Create and
 * Update validate the whole batch before touching storage, and each returns the same list it
 * received. Get combines a currency-code match with a creation-date window built from the
 * requested date. Callers obtain a manager only through CreateInstance, because the constructor is
 * private.
 */
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.LocalStorage.Common;
using LanvoDor.Storage.CommonEntities.Provider;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;
using System.Linq;
using System.Globalization;

namespace QuabeTix.CommonEntities.Core
{
    public class BaseExchangeRateManager : RecordBase2<BaseExchangeRate>
    {
        private static volatile BaseExchangeRateManager instance;
        private static object syncRoot = new Object();

        /// <summary>
        /// Every access builds a fresh manager with its own context, so two reads of this property
        /// never share an object.
        /// </summary>
        public static BaseExchangeRateManager CreateInstance
        {
            get
            {
                return new BaseExchangeRateManager();
            }
        }

        private BaseExchangeRateManager()
        {
            base.InitializeContext<BritevexContext>();
        }


        public CreateBaseExchangeRateResult Create(CreateBaseExchangeRateParams createParams)
        {
            // All items are checked before base.Create runs, so if the third item fails, the first
            // two are not saved either; a null ExchangeRate list throws at the foreach.
            foreach (var item in createParams.ExchangeRate)
            {
                ValidateExchangeRate(item);
            }

            base.Create(createParams.ExchangeRate);

            return new CreateBaseExchangeRateResult()
            {
                ExchangeRate = createParams.ExchangeRate
            };
        }

        public UpdateBaseExchangeRateResult Update(UpdateBaseExchangeRateParams updateParams)
        {
            foreach (var item in updateParams.ExchangeRate)
            {
                ValidateExchangeRate(item);
            }

            base.Update(updateParams.ExchangeRate);

            return new UpdateBaseExchangeRateResult()
            {
                ExchangeRate = updateParams.ExchangeRate
            };
        }

        public GetAllBaseExchangeRateResult GetAll()
        {
            var result = base.GetAll();
            return new GetAllBaseExchangeRateResult()
            {
                ExchangeRate = result
            };
        }

        public GetBaseExchangeRateResult Get(GetBaseExchangeRateParams getParams)
        {
            // Worked example: for Fecha at 15:30 on day D, previousDate is D-1 at 00:00 and
            // plusOneDayDate is D+1 at 00:00.
            var previousDate = getParams.Fecha.Date.AddDays(-1);
            // Formatting to yyyy-MM-dd and parsing back with the invariant culture keeps only the
            // calendar date, so the window starts exactly at midnight.
            var currentDate = Convert.ToDateTime(previousDate.ToString("yyyy-MM-dd"), System.Globalization.CultureInfo.InvariantCulture);
            var plusOneDayDate = currentDate.AddDays(2);

            Expression<Func<BaseExchangeRate, bool>> expression = x => x.Code == getParams.Code;
            // The code match goes through repository.Find, and the date window is then applied to
            // its result. Both bounds are strict, so a rate stamped exactly at D-1 00:00 is
            // excluded, while the rest of D-1 and all of D are kept.
            var result = repository.Find(expression).Where(p => p.CreateDate > currentDate && p.CreateDate < plusOneDayDate).ToList();

            return new GetBaseExchangeRateResult()
            {
                ExchangeRate = result
            };
        }


        protected override string GetRepositoryName()
        {
            return "ExchangeRateRepository";
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure throws: a null or empty currency gives
        /// 8003 and a zero value gives 8001. A StatusID other than 1 or Active false both give 8002
        /// with the same message. A negative Value passes.
        /// </summary>
        private void ValidateExchangeRate(BaseExchangeRate exchangeRate)
        {
            if (string.IsNullOrEmpty(exchangeRate.Currency))
            {
                throw new ExchangeRateException("8003", "El campo currency no puede estar vacio");
            }
            if (exchangeRate.Value == 0)
            {
                throw new ExchangeRateException("8001", "el campo value no puede quedar vacio");
            }
            if (exchangeRate.StatusID != 1)
            {
                throw new ExchangeRateException("8002", "El estatus no puede ser inactivo");
            }
            if (!exchangeRate.Active)
            {
                throw new ExchangeRateException("8002", "El estatus no puede ser inactivo");
            }
        }
    }
}
