using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace QuabeTix.CommonEntities.CatalogReader
{
    /// <summary>
    /// Clase de mapeo entre los datos en un DataTable a una entidad de T genérica
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class DomainEntityMapper<T> where T : class
    {
        /// <summary>
        /// Realiza el proceso de mapeo para cada DataTable a su correspondiente
        /// clase del modelo (T)
        /// </summary>
        /// <param name="dtList">Lista de DataTable</param>
        /// <param name="metadata">Objeto con proceso de metadatos</param>
        /// <returns>Colección de entidades del modelo</returns>
        public List<T> Map(List<DataTable> dtList, Catalog metadata)
        {
            List<T> objectList = Activator.CreateInstance(typeof(List<T>)) as List<T>;

            // Rows from every table are appended to the same list, in dtList order and then row
            // order.
            foreach (DataTable dt in dtList)
            {
                // A new dictionary is made per table so that one sheet's header values never reach
                // rows of another sheet.
                Dictionary<string, string> singleValues = new Dictionary<string, string>();
                // Sheets are matched to metadata by exact table name. When nothing matches, Find
                // returns null and reading MetadataFields on it throws NullReferenceException.
                MetadataInfo mdInfo = metadata.MetadataInfo.Find(p => p.SheetName == dt.TableName);

                // filtrar campos que solo representan valores en forma de LABEL y VALUE
                List<MetadataField> singleFields = mdInfo.MetadataFields.Select(p => p).Where(x => x.IsSingle).OrderBy(p => p.ColumnLocation).ToList();
                int col = 0;

                foreach (MetadataField field in singleFields)
                {
                    // FirstRowLocation is 1-based, so "3" reads row index 2. The column is not
                    // ColumnLocation itself but the field's position after sorting by it: the
                    // field with the lowest ColumnLocation reads column 0, the next one column 1,
                    // and so on.
                    int start = int.Parse(field.FirstRowLocation) - 1;
                    // Add throws ArgumentException if two single fields share an EntityFieldName.
                    // int.Parse above throws FormatException when FirstRowLocation is not numeric.
                    singleValues.Add(field.EntityFieldName, Convert.ToString(dt.Rows[start][col++]));
                }

                List<MetadataField> multipleFields = mdInfo.MetadataFields.Select(p => p).Where(x => !x.IsSingle).ToList();
                // The data row range is taken only from the first non-single field. First throws
                // InvalidOperationException when the sheet's metadata has no such field.
                int start2 = int.Parse(multipleFields.First().FirstRowLocation) - 1;
                // LastRowLocation is used unchanged as the exclusive bound, so it acts as a
                // 1-based inclusive last row. FirstRowLocation "5" and LastRowLocation "20" read
                // indexes 4 to 19, which is 16 rows.
                int end = int.Parse(multipleFields.First().LastRowLocation);

                for (int row = start2; row < end; row++)
                {
                    // agrega el objeto al mapper
                    objectList.Add(EntityFactory(dt.Rows[row], singleValues) as T);
                }
            }
            
            return objectList;
        }

        /// <summary>
        /// Realiza mapeo de la fila hacia la entidad especificada
        /// </summary>
        /// <param name="dr">DataRow</param>
        /// <param name="singleValues">Valores unicos</param>
        /// <returns>Objeto mapeado con valores asignados</returns>
        public T Map(System.Data.DataRow dr, Dictionary<string, string> singleValues)
        {
            // Maps one row using single values the caller already gathered, so no metadata is
            // read.
            return EntityFactory(dr, singleValues) as T;
        }

        /// <summary>
        /// Realiza mapeo de la fila hacia la entidad especificada
        /// </summary>
        /// <param name="dr">DataRow</param>
        /// <param name="singleValues">Valores unicos</param>
        /// <returns>Objeto mapeado con valores asignados</returns>
        public T Map(string[] dr, Dictionary<string, string> singleValues)
        {
            // Same as the DataRow overload, but the cells are already strings, as the Create
            // methods below expect.
            return EntityFactory(dr, singleValues) as T;
        }

        private object EntityFactory(DataRow dr, Dictionary<string, string> singleValues)
        {
            return null;
        }

        /// <summary>
        /// Obtiene el tipo del objeto y realiza el mapeo de la propiedades hacia la clase
        /// del objeto especifico 
        /// </summary>
        /// <param name="dr">Registro de el DataContenxt object</param>
        /// <param name="singleValues">Lista de valores simples</param>
        /// <returns>Objeto T referenciando al objeto especifico</returns>
        private object EntityFactory(string[] dr, Dictionary<string, string> singleValues)
        {
            // The type is chosen from objectInstance, a default T built when the mapper is
            // constructed, so T must have a public parameterless constructor. Checks run in order
            // and the first match wins. A T outside this list gives null.
            if (objectInstance is ZipPostal)
            {
                return CreateZipPostal(dr, singleValues);
            }
            else if (objectInstance is Schema.State)
            {
                return CreateState(dr, singleValues);
            }
            else if (objectInstance is Country)
            {
                return CreateCountry(dr, singleValues);
            }
            else if (objectInstance is Delegation)
            {
                return CreateDelegation(dr, singleValues);
            }
            else if (objectInstance is Locality)
            {
                return CreateLocality(dr, singleValues);
            }
            else if (objectInstance is Township)
            {
                return CreateTownship(dr, singleValues);
            }
            else if (objectInstance is Unit)
            {
                return CreateUnit(dr, singleValues);
            }
            else if (objectInstance is TaxRegime)
            {
                return CreateTaxRegime(dr, singleValues);
            }
            else if (objectInstance is Currency)
            {
                return CreateCurrency(dr, singleValues);
            }
            else if (objectInstance is Schema.InvoicePurpose)
            {
                return CreateInvoicePurpose(dr, singleValues);
            }
            else if (objectInstance is FiscalProductService)
            {
                return CreateFiscalProductService(dr, singleValues);
            }
            else if (objectInstance is VoucherType)
            {
                return CreateVoucherType(dr, singleValues);
            }
            else if (objectInstance is PaymentForm)
            {
                return CreatePaymentForm(dr, singleValues);
            }
            else if (objectInstance is PaymentMethod)
            {
                return CreatePaymentMethod(dr, singleValues);
            }
            else if (objectInstance is TypeRelationship)
            {
                return CreateTypeRelationship(dr, singleValues);
            }
            else if (objectInstance is PaymentPeriod)
            {
                return CreatePaymentPeriod(dr, singleValues);
            }
            else if (objectInstance is TypeDay)
            {
                return CreateTypeDay(dr, singleValues);
            }
            else if (objectInstance is TypePerception)
            {
                return CreateTypePerception(dr, singleValues);
            }
            else if (objectInstance is TypeDeduction)
            {
                return CreateTypeDeduction(dr, singleValues);
            }

            return null;
        }

        /// <summary>
        /// Crea el objeto ZipPostal y lo retorna
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="singleValues"></param>
        /// <returns></returns>
        private ZipPostal CreateZipPostal(string[] dr, Dictionary<string, string> singleValues)
        {
            // Sheet-level mappers like this one need singleValues to hold "Version", "Review",
            // "StartDateValid" and "EndDateValid". A missing key throws KeyNotFoundException.
            return new ZipPostal
            {
                ZipCode = Convert.ToString(dr[0]),
                CodeState = Convert.ToString(dr[1]),
                CodeDelegation = Convert.ToString(dr[2]),
                CodeLocality = Convert.ToString(dr[3]),
                Version = singleValues["Version"],
                Review = singleValues["Review"],
                StartDateValid = Converter.ToDateTime(singleValues["StartDateValid"]),
                EndDateValid = Converter.ToDateTime(singleValues["EndDateValid"]),
                Active = true
            };
        }

        /// <summary>
        /// Crea el objeto State y lo retorna
        /// </summary>
        /// <param name="dr">Array del elemento de la tabla</param>
        /// <param name="singleValues">Valores únicos</param>
        /// <returns>Objeto de tipo 'State'</returns>
        private State CreateState(string[] dr, Dictionary<string, string> singleValues)
        {
            // Cell 1 holds the country code and cell 2 the name.
            return new State
            {
                Code = Convert.ToString(dr[0]),
                CodeCountry = Convert.ToString(dr[1]),
                Name = Convert.ToString(dr[2]), // al final nunca pusimos la Descripción
                Version = singleValues["Version"],
                Review = singleValues["Review"],
                StartDateValid = Converter.ToDateTime(singleValues["StartDateValid"]),
                EndDateValid = Converter.ToDateTime(singleValues["EndDateValid"]),
                Active = true
            };
        }

        /// <summary>
        /// Crea el objeto Country y lo retorna
        /// </summary>
        /// <param name="dr">Array del elemento de la tabla</param>
        /// <param name="singleValues">Valores únicos</param>
        /// <returns>Objeto de tipo 'Country'</returns>
        private Country CreateCountry(string[] dr, Dictionary<string, string> singleValues)
        {
            // Cell 1 fills both Name and Description.
            return new Country
            {
                Code = Convert.ToString(dr[0]),
                Description = Convert.ToString(dr[1]),
                Name = Convert.ToString(dr[1]),
                Version = singleValues["Version"],
                Review = singleValues["Review"],
                StartDateValid = Converter.ToDateTime(singleValues["StartDateValid"]),
                EndDateValid = Converter.ToDateTime(singleValues["EndDateValid"]),
                Active = true
            };
        }

        /// <summary>
        /// Crea el objeto Delegation y lo retorna
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="singleValues"></param>
        /// <returns></returns>
        private Delegation CreateDelegation(string[] dr, Dictionary<string, string> singleValues)
        {
            // Cell 1 holds the state code and cell 2 the name, which is also copied to
            // Description.
            return new Delegation
            {
                Code = Convert.ToString(dr[0]),
                Name = Convert.ToString(dr[2]),
                Description = Convert.ToString(dr[2]),
                CodeState = Convert.ToString(dr[1]),
                Version = singleValues["Version"],
                Review = singleValues["Review"],
                StartDateValid = Converter.ToDateTime(singleValues["StartDateValid"]),
                EndDateValid = Converter.ToDateTime(singleValues["EndDateValid"]),
                Active = true
            };
        }

        /// <summary>
        /// Crea el objeto Locality y lo retorna
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="singleValues"></param>
        /// <returns></returns>
        private Locality CreateLocality(string[] dr, Dictionary<string, string> singleValues)
        {
            return new Locality
            {
                Code = Convert.ToString(dr[0]),
                Name = Convert.ToString(dr[2]),
                Description = Convert.ToString(dr[2]),
                CodeState = Convert.ToString(dr[1]),
                Version = singleValues["Version"],
                Review = singleValues["Review"],
                StartDateValid = Converter.ToDateTime(singleValues["StartDateValid"]),
                EndDateValid = Converter.ToDateTime(singleValues["EndDateValid"]),
                Active = true
            };
        }

        /// <summary>
        /// Crea el objeto Township y lo retorna
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="singleValues"></param>
        /// <returns></returns>
        private Township CreateTownship(string[] dr, Dictionary<string, string> singleValues)
        {
            // Cell 1 is stored as the zip code, and cell 2 fills both Name and Description.
            return new Township
            {
                Code = Convert.ToString(dr[0]),
                Name = Convert.ToString(dr[2]),
                Description = Convert.ToString(dr[2]),
                ZipCode = Convert.ToString(dr[1]),
                Version = singleValues["Version"],
                Review = singleValues["Review"],
                StartDateValid = Converter.ToDateTime(singleValues["StartDateValid"]),
                EndDateValid = Converter.ToDateTime(singleValues["EndDateValid"]),
                Active = true
            };
        }

        /// <summary>
        /// Crea el objeto Unit y lo retorna
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="singleValues"></param>
        /// <returns>Objeto de tipo 'Unit'</returns>
        private Unit CreateUnit(string[] dr, Dictionary<string, string> singleValues)
        {
            // Unit dates come from the row, not from the sheet, and cell 3 is not read. The row
            // needs at least 7 cells, or indexing throws IndexOutOfRangeException.
            return new Unit
            {
                Code = Convert.ToString(dr[0]),
                Name = Convert.ToString(dr[1]),
                Description = Convert.ToString(dr[2]),
                Version = singleValues["Version"],
                Review = singleValues["Review"],
                StartDateValid = Converter.ToDateTime(dr[4]),
                EndDateValid = Converter.ToDateTime(dr[5]),
                Symbol = Convert.ToString(dr[6]),
                Active = true
            };
        }

        /// <summary>
        /// Crea el objeto TaxRegime y lo retorna
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="singleValues"></param>
        /// <returns></returns>
        private TaxRegime CreateTaxRegime(string[] dr, Dictionary<string, string> singleValues)
        {
            return new TaxRegime
            {
                Code = Convert.ToString(dr[0]),
                Name = Convert.ToString(dr[1]),
                Description = Convert.ToString(dr[1]),
                IsIndividualType = (Convert.ToString(dr[2]) == "No" ? 0 : 1) == 1,
                IsEmployerType = (Convert.ToString(dr[3]) == "No" ? 0 : 1) == 1,
                Version = singleValues["Version"],
                Review = singleValues["Review"],
                StartDateValid = Converter.ToDateTime(dr[4]),
                EndDateValid = Converter.ToDateTime(dr[5]),
                Active = true
            };
        }

        /// <summary>
        /// Crea el objeto Currency y lo retorna
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="singleValues"></param>
        /// <returns></returns>
        private Currency CreateCurrency(string[] dr, Dictionary<string, string> singleValues)
        {
            // Convert.ToInt32 turns a null cell into 0 but throws FormatException on text that is
            // not an integer.
            return new Currency
            {
                Code = Convert.ToString(dr[0]),
                Name = Convert.ToString(dr[1]),
                Description = Convert.ToString(dr[1]),
                Decimal = Convert.ToInt32(dr[2]),
                Percent = Converter.ToDecimal(dr[3]),
                Version = singleValues["Version"],
                Review = singleValues["Review"],
                StartDateValid = Converter.ToDateTime(singleValues["StartDateValid"]),
                EndDateValid = Converter.ToDateTime(singleValues["EndDateValid"]),
                Active = true
            };
        }

        /// <summary>
        /// Crea el objeto InvoicePurpose y lo retorna
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="singleValues"></param>
        /// <returns></returns>
        private InvoicePurpose CreateInvoicePurpose(string[] dr, Dictionary<string, string> singleValues)
        {
            return new InvoicePurpose
            {
                Code = Convert.ToString(dr[0]),
                Name = Convert.ToString(dr[1]),
                Description = Convert.ToString(dr[1]),
                IndividualPurpose = (Convert.ToString(dr[2]) == "No" ? 0 : 1) == 1,
                EmployerPurpose = (Convert.ToString(dr[3]) == "No" ? 0 : 1) == 1,
                Version = singleValues["Version"],
                Review = singleValues["Review"],
                StartDateValid = Converter.ToDateTime(dr[4]),
                EndDateValid = Converter.ToDateTime(dr[5]),
                Active = true
            };
        }

        /// <summary>
        /// Crea el objeto FiscalProductService y lo retorna
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="singleValues"></param>
        /// <returns></returns>
        private FiscalProductService CreateFiscalProductService(string[] dr, Dictionary<string, string> singleValues)
        {
            // Rows shorter than 10 cells use the short layout, with the transfer values at 2-3,
            // the dates at 4-5 and Version/Review taken from the sheet. Rows of 10 or more cells
            // use the long layout, where every value, Parent included, comes from the row itself.
            if (dr.Length < 10)
                return CreateProductService(dr, singleValues);
            else
                return CreateProductServiceParent(dr);
        }

        /// <summary>
        /// Crea el objeto de producto y servicio cuando el tamañoi es menor a 10 (están incompletos)
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="singleValues"></param>
        /// <returns></returns>
        private FiscalProductService CreateProductService(string[] dr, Dictionary<string, string> singleValues)
        {
            // Parent is derived from the code with GetParentCode, so a code not 8 characters long
            // gets an empty parent.
            return new FiscalProductService
            {
                Code = dr[0],
                Name = dr[1],
                Description = dr[1],
                TransferIVA = GetTransferIntValue(dr[2]),
                TransferIEPS = GetTransferIntValue(dr[3]),
                StartDateValid = Converter.ToDateTime(dr[4]),
                EndDateValid = Converter.ToDateTime(dr[5]),
                Complement = dr[6],
                Parent = GetParentCode(Convert.ToString(dr[0])), // hasta que este disponible el parent
                Version = singleValues["Version"],
                Review = singleValues["Review"],
                Active = true
            };
        }

        private FiscalProductService CreateProductServiceParent(string[] dr)
        {
            // Here singleValues is never read. Review and Version come from cells 7 and 8, and
            // Parent is taken as given from cell 9 instead of being derived from the code.
            return new FiscalProductService
            {
                Code = dr[0],
                Name = dr[1],
                Description = dr[1],
                StartDateValid = Converter.ToDateTime(dr[2]),
                EndDateValid = Converter.ToDateTime(dr[3]),
                TransferIVA = GetTransferIntValue(dr[4]),
                TransferIEPS = GetTransferIntValue(dr[5]),
                Complement = dr[6],
                Review = dr[7] ?? null,
                Version = dr[8],
                Parent = dr[9],
                Active = true
            };
        }

        /// <summary>
        /// Realiza la asignación de valores para el transfer IVA o IEPS
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private int GetTransferIntValue(object value)
        {
            // 0 marks a cell with no recognized value.
            int result = 0; // NULL

            if (value != null && !string.IsNullOrWhiteSpace(value.ToString()))
            {
                // The match is exact, ordinal and case-sensitive: "Sí" (with the accent) gives 1,
                // "No" gives 2 and "Opcional" gives 3. Null, blank or any other text, such as "Si"
                // or "sí", leaves 0.
                if (value.ToString().Equals("Opcional")) result = 3;
                else if (value.ToString().Equals("Sí")) result = 1;
                else if (value.ToString().Equals("No")) result = 2;
            }

            return result;
        }

        /// <summary>
        /// Realiza la determinación del producto del 'Padre' 
        /// </summary>
        /// <param name="productCode"></param>
        /// <returns></returns>
        private string GetParentCode(string productCode)
        {
            string result = string.Empty;

            // Blank codes, codes whose length is not exactly 8, and the code "01010101" all get an
            // empty parent.
            if (!string.IsNullOrWhiteSpace(productCode) && 
                !productCode.Equals("01010101") && productCode.Length == 8)
            {
                // Codes are eight digits where each pair of digits is one level. A code not ending
                // in "00" gets a parent that ends in "00" (43211503 becomes 43211500). A code
                // ending in "00" gets a parent that ends in "0000" (43211500 becomes 43210000). A
                // code already ending in "0000" maps to itself.
                string sub = productCode.Substring(productCode.Length - 2, 2);

                if (sub.Equals("00"))
                {
                    result = productCode.Substring(0, 4) + "0000";
                }
                else
                {
                    result = productCode.Substring(0, 6) + "00";
                }
            }

            return result;
        }

        /// <summary>
        /// Crea el objeto VoucherType y lo retorna
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="singleValues"></param>
        /// <returns></returns>
        private VoucherType CreateVoucherType(string[] dr, Dictionary<string, string> singleValues)
        {
            // Cells 2 to 4 are the three maximum values and cells 5 to 6 the dates, so a row needs
            // at least 7 cells.
            return new VoucherType
            {
                Code = Convert.ToString(dr[0]),
                Name = Convert.ToString(dr[1]),
                Description = Convert.ToString(dr[1]),
                MaximumValue = Converter.ToDecimal(dr[2]),
                MaximumValueRegularPaySheet = Converter.ToDecimal(dr[3]),
                MaximumValueExtraPaySheet = Converter.ToDecimal(dr[4]),
                Version = singleValues["Version"],
                Review = singleValues["Review"],
                StartDateValid = Converter.ToDateTime(dr[5]),
                EndDateValid = Converter.ToDateTime(dr[6]),
                Active = true
            };
        }

        /// <summary>
        /// Crea el objeto PaymentForm y lo retorna
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="singleValues"></param>
        /// <returns></returns>
        private PaymentForm CreatePaymentForm(string[] dr, Dictionary<string, string> singleValues)
        {
            // This layout reads cells 0 to 13, so a row needs at least 14 cells. The dates come
            // from the last two cells.
            return new PaymentForm
            {
                Code = Convert.ToString(dr[0]),
                Name = Convert.ToString(dr[1]),
                Description = Convert.ToString(dr[1]),
                Banker = Convert.ToString(dr[2]),
                OperationNumber = Convert.ToString(dr[3]),
                RFCPayerAccount = Convert.ToString(dr[4]),
                PayerAccount = Convert.ToString(dr[5]),
                PatternPayerAccount = Convert.ToString(dr[6]),
                RFCBeneficiaryAccount = Convert.ToString(dr[7]),
                BeneficiaryAccount = Convert.ToString(dr[8]),
                PatternBeneficiaryAccount = Convert.ToString(dr[9]),
                TypeStringPayment = Convert.ToString(dr[10]),
                ForeignIssuingBank = Convert.ToString(dr[11]),
                Version = singleValues["Version"],
                Review = singleValues["Review"],
                StartDateValid = Converter.ToDateTime(dr[12]),
                EndDateValid = Converter.ToDateTime(dr[13]),
                Active = true
            };
        }

        /// <summary>
        /// Crea el objeto PaymentMethod y lo retorna
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="singleValues"></param>
        /// <returns></returns>
        private PaymentMethod CreatePaymentMethod(string[] dr, Dictionary<string, string> singleValues)
        {
            // PaymentMethod, TypeRelationship, PaymentPeriod, TypeDay, TypeDeduction and
            // TypePerception share one layout: code, name (also used as description), start date
            // and end date.
            return new PaymentMethod
            {
                Code = Convert.ToString(dr[0]),
                Name = Convert.ToString(dr[1]),
                Description = Convert.ToString(dr[1]),
                Version = singleValues["Version"],
                Review = singleValues["Review"],
                StartDateValid = Converter.ToDateTime(dr[2]),
                EndDateValid = Converter.ToDateTime(dr[3]),
                Active = true
            };
        }

        /// <summary>
        /// Crea el objeto TypeRelationship y lo retorna
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="singleValues"></param>
        /// <returns></returns>
        private TypeRelationship CreateTypeRelationship(string[] dr, Dictionary<string, string> singleValues)
        {
            return new TypeRelationship
            {
                Code = Convert.ToString(dr[0]),
                Name = Convert.ToString(dr[1]),
                Description = Convert.ToString(dr[1]),
                Version = singleValues["Version"],
                Review = singleValues["Review"],
                StartDateValid = Converter.ToDateTime(dr[2]),
                EndDateValid = Converter.ToDateTime(dr[3]),
                Active = true
            };
        }

        /// <summary>
        /// Crea el objeto PaymentPeriod y lo retorna
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="singleValues"></param>
        /// <returns></returns>
        private PaymentPeriod CreatePaymentPeriod(string[] dr, Dictionary<string, string> singleValues)
        {
            return new PaymentPeriod
            {
                Active = true,
                Code = Convert.ToString(dr[0]),
                Name = Convert.ToString(dr[1]),
                Description = Convert.ToString(dr[1]),
                Version = singleValues["Version"],
                Review = singleValues["Review"],
                StartDateValid = Converter.ToDateTime(dr[2]),
                EndDateValid = Converter.ToDateTime(dr[3])
            };
        }

        /// <summary>
        /// Crea el objeto TypeDay y lo retorna
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="singleValues"></param>
        /// <returns></returns>
        private TypeDay CreateTypeDay(string[] dr, Dictionary<string, string> singleValues)
        {
            return new TypeDay
            {
                Active = true,
                Code = Convert.ToString(dr[0]),
                Name = Convert.ToString(dr[1]),
                Description = Convert.ToString(dr[1]),
                Version = singleValues["Version"],
                Review = singleValues["Review"],
                StartDateValid = Converter.ToDateTime(dr[2]),
                EndDateValid = Converter.ToDateTime(dr[3])
            };
        }

        /// <summary>
        /// Crea el objeto TypeDeduction y lo retorna
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="singleValues"></param>
        /// <returns></returns>
        private TypeDeduction CreateTypeDeduction(string[] dr, Dictionary<string, string> singleValues)
        {
            return new TypeDeduction
            {
                Active = true,
                Code = Convert.ToString(dr[0]),
                Name = Convert.ToString(dr[1]),
                Description = Convert.ToString(dr[1]),
                Version = singleValues["Version"],
                Review = singleValues["Review"],
                StartDateValid = Converter.ToDateTime(dr[2]),
                EndDateValid = Converter.ToDateTime(dr[3])
            };
        }

        /// <summary>
        /// Crea el objeto TypePerception y lo retorna
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="singleValues"></param>
        /// <returns></returns>
        private TypePerception CreateTypePerception(string[] dr, Dictionary<string, string> singleValues)
        {
            return new TypePerception
            {
                Active = true,
                Code = Convert.ToString(dr[0]),
                Name = Convert.ToString(dr[1]),
                Description = Convert.ToString(dr[1]),
                Version = singleValues["Version"],
                Review = singleValues["Review"],
                StartDateValid = Converter.ToDateTime(dr[2]),
                EndDateValid = Converter.ToDateTime(dr[3])
            };
        }

        #region Attributes

        /// <summary>
        /// Instancia actual de la clase
        /// </summary>
        private T objectInstance = Activator.CreateInstance(typeof(T)) as T;

        #endregion
    }
}
