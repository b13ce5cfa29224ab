/*
 * Builds blank account segment records for external objects and saves them through the inherited
 * RecordBase2 Create. Each Create overload gets a record from GenerateAccountSegmentObject, which
 * holds a fresh ID, the company, the instance and empty segment fields. The overload then stamps
 * the external ID and type on it. The single-object overload saves a one-element list. The list
 * overload builds one record per external ID and saves them all in one call. Any exception in
 * either overload is caught and reported through ManagerException.Throw with code 1005 and a fixed
 * message.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using QuabeTix.CommonEntities.Schema;
using QuabeTix.CommonApp.Schema;
using LanvoDor.LocalStorage.Common;
using LanvoDor.Common.ManageException;
using LanvoDor.LocalStorage.ManageException;
using LanvoDor.Storage.CommonApp.Provider;

namespace LanvoDor.CommonApp.Core
{
    public class CommonAppAccountSegmentManager : RecordBase2<CommonAppAccountSegment>, ICommonAppAccountSegmentManager
    {
        /// <summary>
        /// Every access constructs a new manager, so the context initialization in the private
        /// constructor runs each time.
        /// </summary>
        public static CommonAppAccountSegmentManager Instance { get { return new CommonAppAccountSegmentManager(); } }

        #region Constructor
        /// <summary>
        /// Constructor del manager
        /// </summary>
        private CommonAppAccountSegmentManager()
        {
            InitializeContext<BritevexContext>();
        }
        #endregion Constructor

        #region Public Methods
        /// <summary>
        /// Crea el segmento de cuenta por defecto de un objeto externo.
        /// </summary>
        public void Create(Guid externalId, Guid exernalType, Guid companyID, Guid instanceID)
        {
            try
            {
                var commonAppAccountSegmen = GenerateAccountSegmentObject(companyID, instanceID);
                commonAppAccountSegmen.ExternalID = externalId;
                commonAppAccountSegmen.ExternalType = exernalType;
                // The one-element list is saved with companyID as the second argument of the
                // inherited Create.
                Create(new List<CommonAppAccountSegment>() { commonAppAccountSegmen }, companyID);
            }
            catch (Exception)
            {
                ManagerException.Throw<CommonAppAccountSegmentException>(
                    MethodInfo.GetCurrentMethod()
                    , "Ocurrió un error al guardar los segmentos de cuenta."
                    , 1005);
            }
        }

        /// <summary>
        /// Crea los segmentos de cuenta por defecto de varios objetos externos.
        /// </summary>
        public void Create(List<Guid> externalID, Guid exernalType, Guid companyID, Guid instanceID)
        {
            try
            {
                List<CommonAppAccountSegment> commonAppAccountSegment = new List<CommonAppAccountSegment>();
                // An empty list leads to saving an empty batch. A repeated external ID produces
                // two records with different IDs.
                foreach (var item in externalID)
                {
                    var commonAppAccountSegmen = GenerateAccountSegmentObject(companyID, instanceID);
                    commonAppAccountSegmen.ExternalID = item;
                    commonAppAccountSegmen.ExternalType = exernalType;
                    commonAppAccountSegment.Add(commonAppAccountSegmen);
                }
                // All records are built before this single save, so a failure while building them
                // saves none of them.
                Create(commonAppAccountSegment, companyID);
            }
            catch (Exception)
            {
                ManagerException.Throw<CommonAppAccountSegmentException>(
                    MethodInfo.GetCurrentMethod()
                    , "Ocurrió un error al guardar los segmentos de cuenta."
                    , 1005);
            }
        }

        public CommonAppAccountSegment GenerateAccountSegmentObject(Guid companyID, Guid instanceID)
        {
            CommonAppAccountSegment commonAppAccountSegmen = new CommonAppAccountSegment
            {
                ID = Guid.NewGuid(),
                company = companyID,
                InstanceID = instanceID,
                Segment01 = "",
                SegmentName01 = "",
                Segment02 = "",
                SegmentName02 = "",
                Segment03 = "",
                SegmentName03 = "",
                Segment04 = "",
                SegmentName04 = "",
                Segment05 = "",
                SegmentName05 = "",
                Segment06 = "",
                SegmentName06 = "",
                Segment07 = "",
                SegmentName07 = "",
                Segment08 = "",
                SegmentName08 = "",
                Segment09 = "",
                SegmentName09 = "",
                Segment10 = "",
                SegmentName10 = "",
                Segment11 = "",
                SegmentName11 = "",
            };
            // ExternalID and ExternalType are not set here; both Create overloads assign them
            // after this returns. The eleven Segment and SegmentName pairs all start as empty
            // strings.
            return commonAppAccountSegmen;
        }

        #endregion Public Methods
    }
}
