/*
 * Looks up the numeric ID for a user name by calling a stored procedure on the database the caller
 * names, and returns it as text under the key "UserID". The result is either a one-entry
 * dictionary or an exception.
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
    public class MSApplicantCredential : MSCredentialInfoProvider
    {
        #region MSCredentialInfoProvider Members

        public override StringDictionary Data(string UserName, string Password, string ServiceName, string DatabaseName)
        {
            StringDictionary dict = new StringDictionary();
            // DatabaseName picks a configured Enterprise Library database by name rather than a
            // raw connection string.
            Microsoft.Practices.EnterpriseLibrary.Data.Database db = Microsoft.Practices.EnterpriseLibrary.Data.DatabaseFactory.CreateDatabase(DatabaseName);
            SqlCommand cmd = new SqlCommand("YB_GetUserIDByUserName");
            cmd.CommandType = CommandType.StoredProcedure;

            db.AddInParameter(cmd, "@UserName", DbType.String, UserName);
            using (IDataReader reader = db.ExecuteReader(cmd))
            {
                // Only the first column of the first row is read, as an Int32; for example, an ID
                // of 42 is stored as "42". No row means an unknown user, so it throws instead of
                // returning an empty dictionary.
                if (reader.Read())
                {
                    dict.Add("UserID", reader.GetInt32(0).ToString());
                }
                else
                    throw new ApplicationException("Wrong user");
            }
            return dict;
        }

        #endregion
    }
}
