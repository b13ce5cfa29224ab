// Stand-in for the maker's policy engine LanvoDor.Security.Policy (schema and client evaluator), not available anywhere.
// A policy file is the XmlSerializer form of List<Policy>; each policy's Expression is a C# boolean expression over the
// object named by its alias, evaluated with DynamicExpresso, late-bound ("True" = the rule is broken).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using DynamicExpresso;
using LanvoDor.Security.Policy.Schema;

namespace LanvoDor.Policies { internal static class Placeholder { } }

namespace LanvoDor.Security.Policy.Schema
{
    [Serializable]
    [DataContract]
    public class Policy
    {
        [DataMember] public Guid ID { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public string Expression { get; set; }
        [DataMember] public int ExpressionTypeID { get; set; }
        [DataMember] public int PolicyTypeID { get; set; }
        [DataMember] public int CategoryID { get; set; }
        [DataMember] public int StatusID { get; set; }
        [DataMember] public bool Active { get; set; }
        [DataMember] public bool ExecuteAll { get; set; }
        [DataMember] public bool ExecuteParalell { get; set; }
        [DataMember] public string Version { get; set; }
        [DataMember] public DateTime CreationDate { get; set; }
        [DataMember] public DateTime Timestamp { get; set; }
        [DataMember] public List<Policy> PoliciesList { get; set; }
    }

    public static class PolicyEnums
    {
        public enum ExpressionType { Boolean = 1, RegularExpression = 2 }
    }

    /// <summary>An object to evaluate and the name (alias) the expressions give it.</summary>
    public class ValidateRequiredObjects
    {
        public object Object { get; set; }
        public string TypeNameOptional { get; set; }
    }

    /// <summary>Result of one policy: ResultToReturn is true when the rule is broken.</summary>
    public class ObjectToReturn
    {
        public Guid PolicyID { get; set; }
        public object ResultToReturn { get; set; }
    }
}

namespace LanvoDor.Security.Policy.Client
{
    public static class PoliciesEvaluator
    {
        /// <summary>Evaluates the policy file (embedded resource "…{parentPolicy}.xml" of a loaded assembly).</summary>
        public static List<ObjectToReturn> ExecutePolicy(List<ValidateRequiredObjects> objects, Guid parentPolicy)
        {
            string suffix = "." + parentPolicy.ToString().ToLowerInvariant() + ".xml";
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic))
            {
                string name = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith(suffix, StringComparison.OrdinalIgnoreCase));
                if (name == null) continue;
                using (var reader = new StreamReader(assembly.GetManifestResourceStream(name)))
                    return ExecutePolicy(objects, reader.ReadToEnd());
            }
            throw new FileNotFoundException("No se encontró la política " + parentPolicy);
        }

        public static List<ObjectToReturn> ExecutePolicy(List<ValidateRequiredObjects> objects, string policyFileContent)
        {
            List<Schema.Policy> policies;
            using (var reader = new StringReader(policyFileContent))
                policies = (List<Schema.Policy>)new XmlSerializer(typeof(List<Schema.Policy>)).Deserialize(reader);

            // Late binding gives the C# meaning to forms such as "guidValue == null" (false), as the policies are written.
            var interpreter = new Interpreter(InterpreterOptions.Default | InterpreterOptions.LateBindObject).Reference(typeof(Regex));
            foreach (var required in objects)
                interpreter.SetVariable(required.TypeNameOptional, required.Object, typeof(object));

            var results = new List<ObjectToReturn>();
            Evaluate(interpreter, policies, results);
            return results;
        }

        private static void Evaluate(Interpreter interpreter, List<Schema.Policy> policies, List<ObjectToReturn> results)
        {
            foreach (var policy in policies ?? new List<Schema.Policy>())
            {
                if (policy.Active && !string.IsNullOrWhiteSpace(policy.Expression))
                    results.Add(new ObjectToReturn { PolicyID = policy.ID, ResultToReturn = Convert.ToBoolean(interpreter.Eval(policy.Expression)) });
                Evaluate(interpreter, policy.PoliciesList, results);
            }
        }
    }
}
