using QuabeTix.CommonEntities.CatalogReader;
using QuabeTix.CommonEntities.Schema;
using Serialize.Linq.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace LanvoDor.CommonEntities.Core
{
    /// <summary>
    /// Each access to Instance builds a new manager, so Initialize runs again every time.
    /// </summary>
    public class FiscalProductServiceManager : StaticRepository<FiscalProductService>
    {

        public static FiscalProductServiceManager Instance
        {
            get
            {
                return new FiscalProductServiceManager();
            }
        }

        private FiscalProductServiceManager()
        {
            Initialize();
        }

        /// <summary>
        /// Devuelve información de productos y servicios fiscales del SAT.
        /// </summary>
        /// <param name="searchParams">Params especificando la expresión de búsqueda.</param>
        /// <returns>Resultado con la lista de FiscalProductServices del SAT.</returns>
        public GetFiscalProductServiceResult Get(GetFiscalProductServiceParams searchParams)
        {
            // Results are ordered by Code no matter what order Find returns them in.
            var productList = Find(searchParams.predicate).OrderBy(p => p.Code).ToList();

            var getImssRiskPremiumResult = new GetFiscalProductServiceResult()
            {
                FiscalProductService = productList
            };

            return getImssRiskPremiumResult;
        }

        /// <summary>
        /// Función para obtener todos los productos y servicios fiscales del SAT.
        /// </summary>
        /// <returns>Resultado con la lista de los FiscalProductServices del SAT.</returns>
        public GetFiscalProductServiceResult GetAll()
        {
            // Only active entries are returned, although the inherited GetAll is not filtered.
            var productList = base.GetAll().Where(x => x.Active).ToList();

            var getImssRiskPremiumResult = new GetFiscalProductServiceResult()
            {
                FiscalProductService = productList
            };

            return getImssRiskPremiumResult;
        }

        /// <summary>
        ///  Función para obtener la información particular de un producto o servicio del SAT.
        /// </summary>
        /// <param name="code">Código del producto o servicio a buscar </param>
        /// <returns>Producto o servicio del SAT.</returns>
        public FiscalProductService GetByID(String code)
        {
            // With a string argument this calls the inherited Get overload, not
            // Get(GetFiscalProductServiceParams) above.
            var codeGetted = Get(code);

            return codeGetted;
        }

        /// <summary>
        /// Trae todos los grupos de Product and Service.
        /// </summary>
        /// <returns>Resultado en una lista de strings con los nombres de los grupos encontrados.</returns>
        public GetGroupsFiscalProductServiceResult GetGroups(GetFiscalProductServiceByParentParams searchParams)
        {
            // Only active entries whose Parent contains "-" count toward the groups.
            Expression<Func<FiscalProductService, bool>> expression = e => e.Active == true && e.Parent.Contains("-");

            var productsFound = Find(expression).OrderBy(x => x.Parent).ToList();
            // Each distinct Parent value becomes one group name, and the list is then sorted
            // alphabetically.
            var groups = productsFound.GroupBy(u => u.Parent).Distinct().ToList();
            var groupsList = new List<String>();
            groups.ForEach(row => { groupsList.Add(row.Key); });
            var getGroupsFiscalProdServResult = new GetGroupsFiscalProductServiceResult()
            {
                Groups = groupsList.OrderBy(u => u).ToList()
            };
            return getGroupsFiscalProdServResult;
        }

        /// <summary>
        /// Función para obtener los productos y servicios dentro de un grupo.
        /// </summary>
        /// <param name="searchParams">Parámetros de la consulta especificando el grupo a consultar.</param>
        /// <returns>Lista de productos y servicios fiscales encontrados de ese grupo.</returns>
        public GetFiscalProductServiceResult GetByParent(GetFiscalProductServiceByParentParams searchParams)
        {

            // A null or empty Parent does not mean "no parent". It falls back to every active
            // entry whose Parent contains "-", ordered by Code.
            if (!String.IsNullOrEmpty(searchParams.Parent))
            {
                var parentCode = searchParams.Parent;
                Expression<Func<FiscalProductService, bool>> expressionClassCatalog = e => e.Active == true && e.Parent == parentCode;
                var productsFound = Find(expressionClassCatalog);

                return new GetFiscalProductServiceResult()
                {
                    FiscalProductService = productsFound.OrderBy(u => u.Code).ToList(),
                };
            }
            else
            {
                Expression<Func<FiscalProductService, bool>> expression = e => e.Active == true && e.Parent.Contains("-");
                var productsFound = Find(expression);

                return new GetFiscalProductServiceResult()
                {
                    FiscalProductService = productsFound.OrderBy(u => u.Code).ToList(),
                };
            }


        }

        /// <summary>
        /// Función para obtener árbol de los productos y servicios del SAT.
        /// </summary>
        /// <param name="searchParams">Parámetros de la consulta, basándose en descripción o código del producto o servicio fiscal.</param>
        /// <returns>Árbol de productos y servicios y su descripción.</returns>
        public GetTreeFiscalProductServiceResult GetByDescriptionOrCode(GetTreeFiscalProductServiceParams searchParams)
        {

            var valueToSearch = searchParams.ValueToSearch;
            // The Code match is a case-sensitive substring test. The Name match ignores case
            // because both sides are upper-cased.
            Expression<Func<FiscalProductService, bool>> expression = e => e.Active == true && (e.Code.Contains(valueToSearch) || e.Name.ToUpper().Contains(valueToSearch.ToUpper()));
            // Sorting by Parent here makes the tree leaves come out in Parent order.
            var productsFound = Find(expression).OrderBy(x => x.Parent).ToList();

            var treeListResultado = GetTree(productsFound, searchParams.IdentityWorkID);

            return new GetTreeFiscalProductServiceResult()
            {
                TreeFiscalProductService = treeListResultado
            };
        }


        /// <summary>
        /// Orden del árbol de productos y servicios en 4 categorías: Segmento-Familia-Clase-Producto
        /// </summary>
        /// <param name="products">Productos/Servicios encontrados</param>
        /// <param name="identityID">IdentityWorkID</param>
        /// <returns>Estructura de datos lista de productos TreeFiscalProductService.</returns>
        private List<TreeFiscalProductService> GetTree(List<FiscalProductService> products, Guid identityID)
        {
            // Codes ending in "00" are left out, so those entries never become leaf products or
            // define a group.
            var classificationList = products.Where(u => !u.Code.EndsWith("00")).GroupBy(u => u.Parent).Distinct().ToList();
            var resultadoLista = new List<TreeFiscalProductService>();
            classificationList.ForEach(cla =>
            {
                // If building one group throws, only that group is left out and the remaining
                // leaves are still returned.
                try
                {
                    var leaf = new TreeFiscalProductService();
                    var productServiceList = products.Where(u => u.Parent.Equals(cla.Key)).Select(u => u).OrderBy(u => u.Code).ToList();
                    if (!String.IsNullOrEmpty(cla.Key))
                    {
                        leaf.Products = productServiceList;
                        // The class is the active entry whose Code equals the group's Parent. If
                        // there is none, FirstOrDefault yields nulls for its code and name.
                        var classificationCatalog = GetByCode(cla.Key, identityID).FiscalProductService;
                        var codeClassifGetted = classificationCatalog.Select(u => u.Code).FirstOrDefault();
                        var nameClassifGetted = classificationCatalog.Select(u => u.Name).FirstOrDefault();
                        leaf.Class.Add(codeClassifGetted, nameClassifGetted);
                        // The family key is the Parent of the first class entry whose code does
                        // not end in "0000". If there is no such entry, reading familyList.Key
                        // throws and the group is dropped.
                        var familyList = classificationCatalog.Where(u => !u.Code.EndsWith("0000")).GroupBy(u => u.Parent).Distinct().Select(u => u).FirstOrDefault();
                        var familyCatalog = GetByCode(familyList.Key, identityID).FiscalProductService;
                        var codeFamilyGetted = familyCatalog.Select(u => u.Code).FirstOrDefault();
                        var nameFamilyGetted = familyCatalog.Select(u => u.Name).FirstOrDefault();
                        leaf.Family.Add(codeFamilyGetted, nameFamilyGetted);
                        // The segment is resolved the same way, one level up, from family entries
                        // not ending in "000000".
                        var segList = familyCatalog.Where(u => !u.Code.EndsWith("000000")).GroupBy(u => u.Parent).Distinct().FirstOrDefault();
                        var segCatalog = GetByCode(segList.Key, identityID).FiscalProductService;
                        var codeSegGetted = segCatalog.Select(u => u.Code).FirstOrDefault();
                        var nameSegGetted = segCatalog.Select(u => u.Name).FirstOrDefault();
                        leaf.Segment.Add(codeSegGetted, nameSegGetted);
                        resultadoLista.Add(leaf);
                    }
                    else
                    {
                        // Products with an empty Parent get a leaf keyed by that empty value, with
                        // empty Family and Segment.
                        string empty = String.Empty;
                        leaf.Products = productServiceList;
                        leaf.Class.Add(cla.Key, empty);
                        leaf.Family.Add(empty, empty);
                        leaf.Segment.Add(empty, empty);
                        resultadoLista.Add(leaf);
                    }
                }
                catch (Exception e)
                {
                    e.ToString();
                }
            });

            return resultadoLista;
        }

        private GetFiscalProductServiceResult GetByCode(string code, Guid identityWorkID)
        {
            // Only an exact, active Code match is returned, ordered by Parent.
            Expression<Func<FiscalProductService, bool>> expression = e => e.Active == true && e.Code.Equals(code);
            var productsFound = Find(expression).OrderBy(p => p.Parent).ToList();
            return new GetFiscalProductServiceResult()
            {
                FiscalProductService = productsFound
            };
        }
    }
}
