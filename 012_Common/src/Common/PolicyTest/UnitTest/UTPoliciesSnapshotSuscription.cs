/*
 * Builds a snapshot suscription policy tree, stores it in blob storage, and evaluates it against a
 * sample object. The tree is one parent policy with two child checks, one on Type and one on
 * Description. CreatePolicySnapshotSuscription serializes the parent, inside a one-item list, to
 * XML with SerializerXml. It uploads that text to the "app" container as "<parent ID>.xml". The
 * test helpers set one string property by reflection, register the object under the alias "snap",
 * and ask PoliciesEvaluator to run the parent policy. Each helper then picks out the boolean
 * result reported for the chosen child policy ID.
 */
using LanvoDor.Common.Base.Schema;
using LanvoDor.Security.Policy;
using LanvoDor.Security.Policy.Client;
using LanvoDor.Security.Policy.Schema;
using QuabeTix.CommonEntities.Schema;
using QuabeTix.CommonEntities.Validator;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using Microsoft.WindowsAzure.Storage.Blob.Protocol;
using Microsoft.WindowsAzure.Storage.Table;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LanvoDor.Common.Config;
using LanvoDor.Common.Library.Public;

namespace PolicyTest.UnitTest
{
    /// <summary>
    /// Has no fields, so the helpers share state only through the SnapshotSuscription object passed
    /// to them, which each one changes in place.
    /// </summary>
    public class UTPoliciesSnapshotSuscription
    {
        #region EJECUCION
        public void Initialize()
        {
            // Initialize only builds and uploads the policy document and runs no evaluation.
            CreatePolicySnapshotSuscription();
        }

        /// <summary>
        /// Builds the Description child check. Its expression is true when the value is null, empty
        /// or longer than 50 characters, so 51 characters gives true and 50 gives false.
        /// </summary>
        private Policy CreatePolicyDescription()
        {
            Policy policy = new Policy();


            policy.Active = true;
            policy.CategoryID = 5;
            policy.CreationDate = DateTime.Now;
            policy.Description = "Politica para validar la propiedad Description";
            policy.ExecuteAll = true;
            policy.ExecuteParalell = true;
            // The expression refers to the evaluated object as snap, the same alias the helpers
            // below register the object under.
            policy.Expression = "String.IsNullOrEmpty(snap.Description) || snap.Description.Length > 50";
            policy.ExpressionTypeID = 1;
            policy.PolicyTypeID = 2;
            // The tests pass this same constant as policyToValidate, which is how they find this
            // child's entry in the evaluation result.
            policy.ID = PoliciesConstants.PolicyDescription;
            policy.Name = "Politica para validar Description";
            policy.StatusID = 1;
            policy.Timestamp = DateTime.Now;
            policy.Version = "1.0";

            return policy;
        }

        /// <summary>
        /// Builds the Type child check, which is true only when Type is null or empty and sets no
        /// length limit.
        /// </summary>
        private Policy CreatePolicyType()
        {
            Policy policy = new Policy();


            policy.Active = true;
            policy.CategoryID = 5;
            policy.CreationDate = DateTime.Now;
            policy.Description = "Politica para validar la propiedad Type";
            policy.ExecuteAll = true;
            policy.ExecuteParalell = true;
            policy.Expression = "String.IsNullOrEmpty(snap.Type)";
            policy.ExpressionTypeID = 1;
            policy.PolicyTypeID = 2;
            policy.ID = PoliciesConstants.PolicyType;
            policy.Name = "Politica para validar Type";
            policy.StatusID = 1;
            policy.Timestamp = DateTime.Now;
            policy.Version = "1.0";

            return policy;
        }

        /// <summary>
        /// Method to create the snapshot suscription policy and upload it to blob storage
        /// </summary>
        public void CreatePolicySnapshotSuscription()
        {
            // The serializer gets a List<Policy> holding only the parent, so the stored document
            // has one top-level policy that carries both children.
            List<Policy> policyList = new List<Policy>();

            Policy policyFile = new Policy();


            policyFile.Active = true;
            policyFile.CategoryID = 5;
            policyFile.CreationDate = DateTime.Now;
            policyFile.Description = "Politica para validar Snapshot Suscriptions";
            policyFile.ExecuteAll = true;
            policyFile.ExecuteParalell = true;
            // The parent has no expression of its own, and the checks it groups are the children
            // added below.
            policyFile.Expression = null;
            policyFile.ExpressionTypeID = 1;
            policyFile.PolicyTypeID = 2;
            // The parent ID also names the blob, through Guid's default hyphenated ToString form
            // followed by ".xml".
            policyFile.ID = PoliciesConstants.PolicySnapshotSuscription;
            policyFile.Name = "Política para validar snapshot suscriptions";
            policyFile.StatusID = 1;
            policyFile.Timestamp = DateTime.Now;
            policyFile.Version = "1.0";

            policyFile.PoliciesList = new List<Policy>();
            policyFile.PoliciesList.Add(CreatePolicyType());
            policyFile.PoliciesList.Add(CreatePolicyDescription());

            

            policyList.Add(policyFile);

            // JsonToParse holds the XML text produced by SerializerXml. Uploading it replaces any
            // blob of the same name, and Wait blocks until the upload ends, raising any failure as
            // an AggregateException.
            string JsonToParse = SerializerXml.SerializeObject<List<Policy>>(policyList);

            // Retrieve the storage connection string from the configuration.
            string storageConnectionString = ConfigManager.GetValue("PolicyConnectionString");

            // Check whether the connection string can be parsed.
            CloudStorageAccount storageAccount = CloudStorageAccount.Parse(storageConnectionString);

            // Create the blob client.
            CloudBlobClient blobClient = storageAccount.CreateCloudBlobClient();


            // Retrieve a reference to a container.
            CloudBlobContainer container = blobClient.GetContainerReference("app");

            // Retrieve reference to the blob named after the policy ID.
            CloudBlockBlob blockBlob = container.GetBlockBlobReference(policyFile.ID.ToString()+".xml");

            // Upload the serialized policies to the blob.
            blockBlob.UploadTextAsync(JsonToParse).Wait();
        }
        #endregion

        #region UnitTest
        /// <summary>
        /// Runs four checks in order on one shared object, so each sees the changes made before it.
        /// Description first becomes 51 'a' characters, then Type becomes empty, then Description
        /// becomes null, and finally Type becomes null.
        /// </summary>
        public void TM_ExecutePolicy()
        {
            try
            {
             
                SnapshotSuscription SnapshotSuscription = GenerateSnapshotSuscriptionObject();


                // 51 is one past the 50-character limit in the Description expression, so that
                // child should report true.
                ExecutePolicyStringToBig(SnapshotSuscription, "Description", PoliciesConstants.PolicySnapshotSuscription, PoliciesConstants.PolicyDescription, 51);
                ExecutePolicyStringEmpty(SnapshotSuscription, "Type", PoliciesConstants.PolicySnapshotSuscription, PoliciesConstants.PolicyType);

                ExecutePolicyStringNull(SnapshotSuscription, "Description", PoliciesConstants.PolicySnapshotSuscription, PoliciesConstants.PolicyDescription);
                ExecutePolicyStringNull(SnapshotSuscription, "Type", PoliciesConstants.PolicySnapshotSuscription, PoliciesConstants.PolicyType);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Fills the named property with stringLength copies of 'a' and evaluates the parent
        /// policy. It then reads the result for policyToValidate; for example, stringLength 51
        /// yields a 51-character string of 'a'.
        /// </summary>
        public void ExecutePolicyStringToBig(object toEvaluate, string propertyName, Guid parentPolicy, Guid policyToValidate, int stringLength)
        {
            string cadenaToBig = new string('a', stringLength);

            PropertyInfo property = toEvaluate.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
            // A property that is missing, static, non-public or read-only is skipped without
            // error, so the object is evaluated with the value it already holds.
            if (property != null && property.CanWrite)
            {
                property.SetValue(toEvaluate, cadenaToBig, null);
            }


            // The alias "snap" matches the name used in the child expressions.
            ValidateRequiredObjects validateRequiredObject = new ValidateRequiredObjects() { Object = toEvaluate, TypeNameOptional = "snap" };

            List<ValidateRequiredObjects> validateRequiredObjects = new List<ValidateRequiredObjects>();
            validateRequiredObjects.Add(validateRequiredObject);

            // Evaluation is by parent policy ID, and the returned list is then filtered to the one
            // child being tested.
            List<ObjectToReturn> evaluationResult = PoliciesEvaluator.ExecutePolicy(validateRequiredObjects, parentPolicy);

            // The cast needs ResultToReturn to hold a boxed bool for this policy.
            bool result = (bool)evaluationResult.Where(x => x.PolicyID == policyToValidate).FirstOrDefault().ResultToReturn;
        }

        /// <summary>
        /// Same flow as ExecutePolicyStringToBig, but sets the property to an empty string, which
        /// makes the IsNullOrEmpty part of either child expression true.
        /// </summary>
        public void ExecutePolicyStringEmpty(object toEvaluate, string propertyName, Guid parentPolicy, Guid policyToValidate)
        {
            PropertyInfo property = toEvaluate.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
            if (property != null && property.CanWrite)
            {
                property.SetValue(toEvaluate, "", null);
            }


            ValidateRequiredObjects validateRequiredObject = new ValidateRequiredObjects() { Object = toEvaluate, TypeNameOptional = "snap" };

            List<ValidateRequiredObjects> validateRequiredObjects = new List<ValidateRequiredObjects>();
            validateRequiredObjects.Add(validateRequiredObject);

            List<ObjectToReturn> evaluationResult = PoliciesEvaluator.ExecutePolicy(validateRequiredObjects, parentPolicy);

            bool result = (bool)evaluationResult.Where(x => x.PolicyID == policyToValidate).FirstOrDefault().ResultToReturn;
        }


        /// <summary>
        /// Same flow again, setting the property to null so the IsNullOrEmpty branch is reached
        /// before any Length access in the Description expression.
        /// </summary>
        public void ExecutePolicyStringNull(object toEvaluate, string propertyName, Guid parentPolicy, Guid policyToValidate)
        {
            PropertyInfo property = toEvaluate.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
            if (property != null && property.CanWrite)
            {
                property.SetValue(toEvaluate, null, null);
            }


            ValidateRequiredObjects validateRequiredObject = new ValidateRequiredObjects() { Object = toEvaluate, TypeNameOptional = "snap" };

            List<ValidateRequiredObjects> validateRequiredObjects = new List<ValidateRequiredObjects>();
            validateRequiredObjects.Add(validateRequiredObject);

            List<ObjectToReturn> evaluationResult = PoliciesEvaluator.ExecutePolicy(validateRequiredObjects, parentPolicy);

            bool result = (bool)evaluationResult.Where(x => x.PolicyID == policyToValidate).FirstOrDefault().ResultToReturn;
        }


        /// <summary>
        /// Generacion de un SnapshotSuscription
        /// </summary>
        /// <returns></returns>
        public SnapshotSuscription GenerateSnapshotSuscriptionObject()
        {
            // Returns a new object with a random ID and non-empty Description and Type, the
            // starting state that the helpers then change.
            SnapshotSuscription SnapshotSuscription = new SnapshotSuscription();

            SnapshotSuscription.ID = Guid.NewGuid();
            SnapshotSuscription.CreationDate = DateTime.Now;
            SnapshotSuscription.Description = "Ex7b1412941a114c67b0591de737d71f49";
            SnapshotSuscription.Type = "Exa1b777ef2e0c4176b78172d84b2c4b14";

            return SnapshotSuscription;
        }

        #endregion

    }
}
