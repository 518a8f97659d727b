// Stand-in for the portal web service client (the portal server cannot be had): it answers the
// download calls from portal data kept in files, one DataSet XML file per table (<TABLE>.xml,
// written with its schema) in the folder named by the setting PortalDataFolder.
using System;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;

namespace SolvoRio.WebServices.StdDownloadWS
{
    public class DownStRefTb
    {
        private class Answer
        {
            public DataSet Data;
            public string ErrMsg = "";
        }

        /// <summary>
        /// This stub ignores the errMsg argument that each Begin method takes; only tableName and
        /// lastUpdate shape the answer, and every table call reads the same way.
        /// </summary>
        public IAsyncResult BeginGetCERTable(string tableName, string lastUpdate, string errMsg, AsyncCallback callback, object asyncState)
        {
            return Begin(tableName, lastUpdate, callback, asyncState);
        }

        public DataSet EndGetCERTable(IAsyncResult asyncResult, out string errMsg)
        {
            return End(asyncResult, out errMsg);
        }

        public IAsyncResult BeginGetPortOpTable(string tableName, string lastUpdate, string errMsg, AsyncCallback callback, object asyncState)
        {
            return Begin(tableName, lastUpdate, callback, asyncState);
        }

        public DataSet EndGetPortOpTable(IAsyncResult asyncResult, ref string errMsg)
        {
            return End(asyncResult, out errMsg);
        }

        public IAsyncResult BeginGetProdCodeTable(string tableName, string lastUpdate, string errMsg, AsyncCallback callback, object asyncState)
        {
            return Begin(tableName, lastUpdate, callback, asyncState);
        }

        public DataSet EndGetProdCodeTable(IAsyncResult asyncResult, ref string errMsg)
        {
            return End(asyncResult, out errMsg);
        }

        public IAsyncResult BeginGetSCNTable(string tableName, string lastUpdate, string errMsg, AsyncCallback callback, object asyncState)
        {
            return Begin(tableName, lastUpdate, callback, asyncState);
        }

        public DataSet EndGetSCNTable(IAsyncResult asyncResult, out string errMsg)
        {
            return End(asyncResult, out errMsg);
        }

        private IAsyncResult Begin(string tableName, string lastUpdate, AsyncCallback callback, object asyncState)
        {
            Task<Answer> task = Task.Factory.StartNew(state => Read(tableName, lastUpdate), asyncState);
            if (callback != null) task.ContinueWith(t => callback(t));
            return task;
        }

        private DataSet End(IAsyncResult asyncResult, out string errMsg)
        {
            Answer answer = ((Task<Answer>)asyncResult).Result;
            errMsg = answer.ErrMsg;
            return answer.Data;
        }

        /// <summary>
        /// The table's portal rows whose LAST_UPDATE is later than lastUpdate
        /// ("yyyy-MM-dd HH:mm:ss"), as Tables[0] of a new DataSet.
        /// </summary>
        private static Answer Read(string tableName, string lastUpdate)
        {
            Answer answer = new Answer();
            try
            {
                string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["PortalDataFolder"] ?? "");
                DataSet portal = new DataSet();
                portal.ReadXml(Path.Combine(folder, tableName + ".xml"), XmlReadMode.ReadSchema);
                DataTable source = portal.Tables[tableName];
                DateTime since = DateTime.ParseExact(lastUpdate, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                DataTable changed = source.Clone();
                foreach (DataRow row in source.Rows)
                    if (!source.Columns.Contains("LAST_UPDATE") || (row["LAST_UPDATE"] is DateTime && (DateTime)row["LAST_UPDATE"] > since))
                        changed.ImportRow(row);
                answer.Data = new DataSet();
                answer.Data.Tables.Add(changed);
            }
            catch (Exception ex)
            {
                answer.ErrMsg = ex.Message;
            }
            return answer;
        }
    }
}
