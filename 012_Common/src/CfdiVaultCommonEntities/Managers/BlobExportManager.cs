/*
 * Stores and reads byte arrays as block blobs in Azure Storage, with one container per collection
 * GUID, and turns typed lists into Excel workbooks that are uploaded the same way. The constructor
 * parses the connection string once and keeps a single blob client that every method reuses.
 * Upload and UploadByList both return the blob's primary URI with a read-only shared access token
 * appended, valid from five minutes before the call to ten minutes after it. UploadByList runs a
 * list through ToDataTable and then ToExcel, so formats read from property attributes in the first
 * step drive cell formatting in the second. Failures go to ManagerException.Throw with numeric
 * codes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using ClosedXML.Excel;
using LanvoDor.Common.ManageException;
using QuabeTix.CommonEntities.Schema;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;

namespace QuabeTix.CommonEntities.Core
{
    public class BlobExportManager : IStorageRepository
    {
        CloudStorageAccount storageAccount;
        CloudBlobClient blobClient;

        public BlobExportManager(string connectionString)
        {
            // The connection string is parsed here, so a malformed string fails when the manager
            // is constructed rather than at the first storage call.
            storageAccount = CloudStorageAccount.Parse(connectionString);
            blobClient = storageAccount.CreateCloudBlobClient();
        }
        public void Delete(string filename, Guid collectionID)
        {
            // The collection GUID's string form is the container name, so each collection's files
            // live in their own container.
            CloudBlobContainer container = blobClient.GetContainerReference(collectionID.ToString());
            if (container.ExistsAsync().Result)
            {
                try
                {
                    CloudBlockBlob blockBlob = container.GetBlockBlobReference(filename);
                    if (blockBlob.ExistsAsync().Result)
                    {
                        // Only a successful delete returns early; a missing container and a
                        // missing blob both fall through to the 11004 call below.
                        blockBlob.DeleteAsync().Wait();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // Storage errors raised while checking or deleting the blob are handed to
                    // ManagerException.Throw with code 11005, together with the original
                    // exception.
                    ManagerException.Throw<Exception, BlobRepositoryException>(MethodBase.GetCurrentMethod(), ex, 11005);
                }
            }
            ManagerException.Throw<BlobRepositoryException>(MethodBase.GetCurrentMethod(), "La empresa no se encuentra registrada.", 11004);
        }

        public async System.Threading.Tasks.Task<byte[]> Download(string filename, Guid collectionID)
        {
            var container = blobClient.GetContainerReference(collectionID.ToString());
            if (container.ExistsAsync().Result)
            {
                try
                {
                    CloudBlockBlob blockBlob = container.GetBlockBlobReference(filename);
                    if (blockBlob.ExistsAsync().Result)
                    {
                        // Properties.Length is read only after the attributes are fetched, because
                        // that length sizes the buffer the blob is downloaded into.
                        await blockBlob.FetchAttributesAsync();
                        long fileByteLength = blockBlob.Properties.Length;
                        byte[] fileContent = new byte[fileByteLength];
                        await blockBlob.DownloadToByteArrayAsync(fileContent, 0);
                        return fileContent;
                    }
                }
                catch(Exception e)
                {
                    ManagerException.Throw<Exception, BlobRepositoryException>(MethodBase.GetCurrentMethod(), e, 11005);
                }
            }
            // Reached when either the container or the blob does not exist, and reported with code
            // 11003.
            ManagerException.Throw<BlobRepositoryException>(MethodBase.GetCurrentMethod(), "No se encuentra el archivo solicitado.", 11003);
            return null;
        }
        public string Upload(byte[] bytes, Guid collectionID, string fileName)
        {
            var exists = false;
            string ret = "";
            try
            {
                CloudBlobContainer container = blobClient.GetContainerReference(collectionID.ToString());
                // The container is created on the first upload for a collection, so callers need
                // not set it up beforehand.
                container.CreateIfNotExistsAsync().Wait();
                CloudBlockBlob blockBlob = container.GetBlockBlobReference(fileName);
                
                exists = blockBlob.ExistsAsync().Result;
                // Cache-Control is set before the upload so the header is stored with the blob,
                // and it allows one hour of caching.
                blockBlob.Properties.CacheControl = "max-age=3600";
                blockBlob.UploadFromByteArrayAsync(bytes, 0, bytes.Length).Wait();
                SharedAccessBlobPolicy sasBlobPolicy = new SharedAccessBlobPolicy();
                // Backdating the start by five minutes keeps the token usable at once when the
                // storage service's clock lags behind the caller's.
                sasBlobPolicy.SharedAccessStartTime = DateTime.UtcNow.AddMinutes(-5);
                sasBlobPolicy.SharedAccessExpiryTime = DateTime.UtcNow.AddMinutes(10);
                sasBlobPolicy.Permissions = SharedAccessBlobPermissions.Read;

                string sasBlobToken = blockBlob.GetSharedAccessSignature(sasBlobPolicy);
                // The token string starts with its query separator, so appending it to the primary
                // URI gives a direct read link that stops working ten minutes after this call.
                var link = blockBlob.StorageUri.PrimaryUri.ToString() + sasBlobToken;
                ret = link;
            }
            catch (Exception e)
            {
                ManagerException.Throw<Exception, BlobRepositoryException>(MethodBase.GetCurrentMethod(), e, 11005);
                ret = "";
            }
            return ret;
        }

        public string UploadByList<T>(IList<T> list, string containerName, string filename)
        {
            var ret = "";
            try
            {
                Byte[] bytes = null;
                // Unlike Upload, this method uses the container name exactly as given instead of
                // deriving it from a GUID.
                CloudBlobContainer container = blobClient.GetContainerReference(containerName);
                container.CreateIfNotExistsAsync().Wait();
                CloudBlockBlob blockBlob = container.GetBlockBlobReference(filename);
                // The list becomes a DataTable first so that ToExcel can read the column types and
                // the DisplayFormat entries that ToDataTable attaches.
                DataTable table = ToDataTable(list);
                bytes = ToExcel(table, "sheet1");
                blockBlob.UploadFromByteArrayAsync(bytes, 0, bytes.Length).Wait();
                SharedAccessBlobPolicy sasBlobPolicy = new SharedAccessBlobPolicy();
                sasBlobPolicy.SharedAccessStartTime = DateTime.UtcNow.AddMinutes(-5);
                sasBlobPolicy.SharedAccessExpiryTime = DateTime.UtcNow.AddMinutes(10);
                sasBlobPolicy.Permissions = SharedAccessBlobPermissions.Read;

                string sasBlobToken = blockBlob.GetSharedAccessSignature(sasBlobPolicy);
                var link = blockBlob.StorageUri.PrimaryUri.ToString() + sasBlobToken;
                ret = link;
            }
            catch (Exception e)
            {
                ManagerException.Throw<Exception, BlobRepositoryException>(MethodBase.GetCurrentMethod(), e, 11005);
                ret = "";
            }
            return ret;
        }

        public byte[] ToExcel(DataTable dataTable, string sheetname = "sheet1")
        {
            byte[] ret;
            using (XLWorkbook book = new XLWorkbook())
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // Worksheets.Add with a DataTable writes the table's columns and rows into a
                    // new sheet named sheetname.
                    var sheet = book.Worksheets.Add(dataTable, sheetname);
                    // Only the columns that ToDataTable tagged with a DisplayFormat entry are
                    // visited.
                    var columnsWithFormat = dataTable.Columns.Cast<DataColumn>().Where(r => r.ExtendedProperties.ContainsKey("DisplayFormat"));

                    foreach (DataColumn column in columnsWithFormat)
                    {
                        // ClosedXML columns are 1-based, hence Ordinal + 1: the table's first
                        // column (Ordinal 0) is sheet column 1. Only decimal and DateTime columns
                        // get a format, and a format on a column of any other type is ignored.
                        if (column.DataType == typeof(decimal))
                        {
                            sheet.Column(column.Ordinal + 1).Style.NumberFormat.Format = column.ExtendedProperties["DisplayFormat"].ToString();
                        } else if(column.DataType == typeof(DateTime))
                        {
                            sheet.Column(column.Ordinal + 1).Style.DateFormat.Format = column.ExtendedProperties["DisplayFormat"].ToString();
                        }
                    }

                    // The workbook is saved into memory and copied out as the returned .xlsx bytes
                    // before both the workbook and the stream are disposed.
                    book.SaveAs(memoryStream);
                    ret = memoryStream.ToArray();
                }
            }
            return ret;
        }

        public DataTable ToDataTable<T>(IList<T> list)
        {
            // Columns follow the property order that TypeDescriptor reports for T, and the same
            // index i pairs each column with its property when the rows are filled.
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(typeof(T));
            DataTable table = new DataTable();
            //Columnas
            for (int i = 0; i < props.Count; i++)
            {
                PropertyDescriptor prop = props[i];
                // DataColumn does not accept Nullable types, so a decimal? property becomes a
                // decimal column, and its nulls are stored as DBNull when the rows are filled.
                var column = new DataColumn(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
                if (prop.Attributes.OfType<DisplayNameAttribute>().Any())
                        column.Caption = prop.Attributes.OfType<DisplayNameAttribute>().FirstOrDefault().DisplayName;
                // The format string is stored under the DisplayFormat key that ToExcel reads when
                // it formats decimal and DateTime columns.
                if (prop.Attributes.OfType<DisplayFormatAttribute>().Any())
                    column.ExtendedProperties.Add("DisplayFormat", prop.Attributes.OfType<DisplayFormatAttribute>().FirstOrDefault().DataFormatString);
                table.Columns.Add(column);
            }
            // One buffer is reused for every row; Rows.Add copies its values into a new row, so
            // overwriting the buffer for the next item leaves earlier rows unchanged. An empty
            // list yields a table with columns but no rows.
            object[] values = new object[props.Count];
            foreach (T item in list)
            {
                for (int i = 0; i < values.Length; i++)               
                    values[i] = props[i].GetValue(item) ?? DBNull.Value;
                table.Rows.Add(values);
            }
            return table;
        }
    }
}
