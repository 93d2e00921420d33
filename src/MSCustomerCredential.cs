/*
 * Resolves a customer ID from a user name through a stored procedure on the named database, and
 * returns it as text under the key "CustomerID". It follows the same lookup shape as the applicant
 * provider but uses a different procedure, key and error message, so callers must read the key
 * that matches the provider they use.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using MS.Services;

using Microsoft.Practices.EnterpriseLibrary.Data;

using System.Security.Cryptography;

namespace MSCredentialProvider
{
    public class MSCustomerCredential : MSCredentialInfoProvider
    {
        #region MSCredentialInfoProvider Members
        public override StringDictionary Data(string UserName, string Password, string ServiceName, string DatabaseName)
        {            
            Microsoft.Practices.EnterpriseLibrary.Data.Database db = Microsoft.Practices.EnterpriseLibrary.Data.DatabaseFactory.CreateDatabase(DatabaseName);
            SqlCommand cmd = new SqlCommand("YW_GetCustomerIDByUserName");
            cmd.CommandType = CommandType.StoredProcedure;

            // The user name is passed as a string parameter to the procedure, not concatenated
            // into SQL text.
            db.AddInParameter(cmd, "@UserName", DbType.String, UserName);
            StringDictionary dict = new StringDictionary();
            using (IDataReader reader = db.ExecuteReader(cmd))
            {
                // Extra rows or columns are ignored; the first column of the first row must hold
                // an Int32 or GetInt32 throws.
                if (reader.Read())
                {
                    dict.Add("CustomerID", reader.GetInt32(0).ToString());
                }
                else
                {
                    // An empty result surfaces as an exception, so a returned dictionary always
                    // holds exactly one entry.
                    throw new ApplicationException("Wrong customer");
                }
            }
            
            return dict;
        }

        #endregion
    }
}
