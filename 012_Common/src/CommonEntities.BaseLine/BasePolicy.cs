/*
 * Builds Policy records, uploads a policy tree to Azure blob storage as XML, and runs the policy
 * evaluator client on a single object. CreatePolicy fills in fixed category, type and status
 * numbers. FillPolicyBlob names the blob after the parent's ID. The ExecutePolicy overloads wrap
 * the object with a type alias and evaluate it either by parent policy ID or by policy file
 * content. GetPoliciesFileContent reads a local file named the same way from a Policies folder
 * beside the assembly.
 */
using LanvoDor.Security.Policy.Schema;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using QuabeTix.CommonEntities.Schema;
using LanvoDor.Common.Config;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using LanvoDor.Common.Library.Public; 

namespace QuabeTix.CommonEntities.BaseLine
{
    public abstract class BasePolicy
    {
        /// <summary>
        /// Every policy starts active with CategoryID 5, PolicyTypeID 2 and StatusID 1;
        /// CreationDate and Timestamp each read local time separately.
        /// </summary>
        protected Policy CreatePolicy(string name, Guid id, string description, string expression, string version,
           PolicyEnums.ExpressionType expType = PolicyEnums.ExpressionType.RegularExpression,
           bool executeParallell = true, bool executeAll = false)
        {
            Policy eldoradoCoinPolicy = new Policy()
            {
                Active = true,
                CategoryID = 5,
                CreationDate = DateTime.Now,
                Description = description,
                ExecuteAll = executeAll,
                ExecuteParalell = executeParallell,
                Expression = expression,
                ExpressionTypeID = (int)expType,
                PolicyTypeID = 2,
                ID = id,
                Name = name,
                StatusID = 1,
                Timestamp = DateTime.Now,
                Version = version
            };

            return eldoradoCoinPolicy;
        }

        /// <summary>
        /// Reorders the arguments for the first overload, passing ExpressionName as the policy ID,
        /// then overrides Active; the execution flags keep that overload's defaults.
        /// </summary>
        protected Policy CreatePolicy(string Name, string Description, Guid ExpressionName, string ExecutionExpression, string Version,
           PolicyEnums.ExpressionType PType, bool Active, bool Mandatory)
        {
            Policy policy = CreatePolicy(Name, ExpressionName, Description, ExecutionExpression, Version, PType);
            policy.Active = Active;
            return policy;
        }

        protected void FillPolicyBlob(Policy policies)
        {
            // The parent is wrapped in a one-element list, and its children are serialized nested
            // inside it.
            string blobfileContent = SerializerXml.SerializeObject(new List<Policy> { policies });

            //Upload a file to a Policy BLOB 
            string policyConnectionString = ConfigManager.GetValue("PolicyConnectionString");
            string policyComponent = ConfigManager.GetValue("PolicyComponent");

            // Parse throws if the connection string setting is missing or malformed, so nothing is
            // uploaded in that case.
            CloudStorageAccount cloudStorageAccount = CloudStorageAccount.Parse(policyConnectionString);
            CloudBlobClient blobClient = cloudStorageAccount.CreateCloudBlobClient();
            CloudBlobContainer cloudBlobContainer = blobClient.GetContainerReference(policyComponent);

            // The blob name is the parent ID plus .xml, so uploading the same policy again
            // replaces the earlier blob.
            CloudBlockBlob cloudBlockBlob = cloudBlobContainer.GetBlockBlobReference($"{policies.ID}.xml");

            // Wait blocks until the upload ends, and a failed upload surfaces here as an
            // AggregateException.
            cloudBlockBlob.UploadTextAsync(blobfileContent).Wait();
        }
    
        /// <summary>
        /// The evaluator takes a list, so the single object is wrapped together with its type alias
        /// before evaluation by parent ID.
        /// </summary>
        protected List<ObjectToReturn> ExecutePolicy(object toEvaluate, Guid parentPolicy, string TypeNameOptionalp)
        {

            ValidateRequiredObjects po = new ValidateRequiredObjects
            {
                Object = toEvaluate,
                TypeNameOptional = TypeNameOptionalp
            };

            List<ValidateRequiredObjects> oor = new List<ValidateRequiredObjects>();
            oor.Add(po);

            List<ObjectToReturn> objResults = LanvoDor.Security.Policy.Client.PoliciesEvaluator.ExecutePolicy(oor, parentPolicy);

            return objResults;
        }

        /// <summary>
        /// Static counterpart of the method above that passes serialized policy content instead of
        /// a parent ID, so it needs no instance.
        /// </summary>
        public static List<ObjectToReturn> ExecutePolicy(object toEvaluate, string policyFileContent, string TypeNameOptionalp)
        {

            ValidateRequiredObjects po = new ValidateRequiredObjects
            {
                Object = toEvaluate,
                TypeNameOptional = TypeNameOptionalp
            };

            List<ValidateRequiredObjects> oor = new List<ValidateRequiredObjects>();
            oor.Add(po);

            List<ObjectToReturn> objResults = LanvoDor.Security.Policy.Client.PoliciesEvaluator.ExecutePolicy(oor, policyFileContent);

             return objResults;
        }

        protected string AssemblyDirectory
        {
            get
            {
                string codeBase = Assembly.GetExecutingAssembly().CodeBase;
                UriBuilder uri = new UriBuilder(codeBase);
                string path = Uri.UnescapeDataString(uri.Path);
                return Path.GetDirectoryName(path);
            }
        }

        protected string GetPoliciesFileContent(Guid parentPolicy)
        {
            // Throws if Policies/{parentPolicy}.xml is absent beside the assembly; the Guid is
            // formatted with hyphens, the same way FillPolicyBlob names its blob.
            return File.ReadAllText(Path.Combine(AssemblyDirectory, "Policies", $"{parentPolicy}.xml"));
        }
    }
}
