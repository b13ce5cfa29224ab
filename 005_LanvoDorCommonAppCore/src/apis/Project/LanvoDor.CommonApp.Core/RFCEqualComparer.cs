namespace LanvoDor.CommonApp.Core
{
    public class RFCEqualComparer
    {
        private const string GenericNationalRfc = "XAXX010101000";
        private const string GenericForeignRfc = "XEXX010101000";

        /// <summary>
        /// A null or empty RFC on either side counts as different. A generic RFC matches only when
        /// the entry names also match; any other RFC matches on the RFC alone.
        /// </summary>
        public bool Equals(string firstRfc, string secondRfc, string firstEntryName, string secondEntryName)
        {
            // en caso de que cualquier rfc sea vacio, se toma el registro diferente.
            if (string.IsNullOrEmpty(firstRfc) || string.IsNullOrEmpty(secondRfc))
                return false;

            else if (IsGeneric(firstRfc))
                return CompareGenericRFC(firstRfc, secondRfc, firstEntryName, secondEntryName);

            else
                return CompareRFC(firstRfc, secondRfc);
        }

        private bool CompareGenericRFC(string firstRfc, string secondRfc, string firstEntryName, string secondEntryName)
        {
            // se comprueban nombre y rfc por que es generico
            return firstRfc.Equals(secondRfc) && firstEntryName.Equals(secondEntryName);
        }

        private bool CompareRFC(string firstRfc, string secondRfc)
        {
            // es un rfc, compara el rfc
            return firstRfc.Equals(secondRfc);
        }

        private bool IsGeneric(string rfc)
        {
            // Only the first RFC is tested, ignoring case. The comparisons after it are
            // case-sensitive.
            string rfcUpper = rfc.ToUpper();
            return rfcUpper.Equals(GenericNationalRfc) || rfcUpper.Equals(GenericForeignRfc);
        }
    }
}
