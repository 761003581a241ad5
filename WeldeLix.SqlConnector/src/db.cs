/*
 * Wraps one SqlConnection, opened in the constructor, and runs named stored procedures on it for
 * card credentials, certificate authorities, system users, lookup tables and panel transactions.
 * Each method builds a new SqlCommand on the shared _dbConnection, so the connection must have
 * opened first; both constructors throw when it does not. Failures surface in two ways. Some
 * methods throw a new Exception carrying the inner message, while others call SetError, which
 * stores a code and text readable through errorString, and then return false, null or -1.
 * DBConfiguration is a plain property holder with a default local connection string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using FIPSCardLib;
using System.Data;
using System.Reflection;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace WeldeLix.SqlConnector
{
    ///<summary>
    ///    sql db connection class
    ///</summary>
    public class Connection
    {
        /// <summary>
        /// The only code passed to SetError in this class, used for connection and command failures
        /// alike; SetError stores it as "0x1".
        /// </summary>
        private const int DB_CONNECT_ERROR = 0x01;
        private const int USERACCESS = 0x08;
        /// <summary>
        /// Replaced on every connectDB call and shared by every command the class builds; closeDB
        /// is the only member that closes it.
        /// </summary>
        private SqlConnection _dbConnection;
        private string _dbConnectionString;
        private string _ErrCode;
        /// <summary>
        /// Begins as "Success" and is written only by SetError. Nothing resets it after a later
        /// call succeeds, so errorString keeps showing the most recent failure.
        /// </summary>
        private string _ErrStr = "Success";
        /// <summary>
        /// Set true only after a successful Open in connectDB; closeDB leaves it unchanged.
        /// </summary>
        private bool _isConnected;

        /// <summary>
        /// Base Connection constructor
        /// </summary>
        public Connection()
        {//
            // load the DbParameters static class with config parameters, if it's not already done.
            //
            if (String.IsNullOrEmpty(WeldeLix.SqlConnector.DbParameters.ConnectionString))
                WeldeLix.SqlConnector.DbParameters.GetDbConfig();

            // connectDB returns false instead of throwing, so the constructor turns that into an
            // exception here. The detailed text that SetError recorded stays in the discarded
            // object.
            if (!connectDB(DbParameters.ConnectionString))
            {
                throw new Exception("Unable to connect to database");
            }
        }
        ///<summary>
        /// Overloaded connection with -- database string.
        ///</summary>
        public Connection(string dsn)
        {
            // Uses dsn as given, without loading or consulting DbParameters.
            if (!connectDB(dsn))
            {
                throw new Exception("Unable to connect to database");
            }
        }
        ///<summary>
        ///Return error message to pass onto messaging handler.
        ///</summary>
        public string errorString
        {
            get
            {
                return (_ErrStr);
            }
        }
        ///<summary>
        /// Report connection status
        ///</summary>
        public bool isConnected
        {
            get
            {
                return (_isConnected);
            }
        }
        ///<summary>
        /// Caller conveninece routine to run a no-data stored proc.
        ///</summary>
        public void CallStoredProcedure(string spName)
        {
            SqlCommand cmd;

            try
            {
                // spName is the command text under CommandType.StoredProcedure, so it is sent as a
                // procedure name with no parameters.
                cmd = new SqlCommand(spName, _dbConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                // ExecuteNonQuery needs an open connection; after closeDB it throws
                // InvalidOperationException, which the catch wraps with the procedure name.
                cmd.ExecuteNonQuery();
            }
            catch (System.Exception err)
            {
                throw new Exception("Unable to call stored procedure (" + spName + "):" + err.Message);
            }
        }

        ///<summary>
        /// Close db connection.
        ///</summary>
        public bool closeDB()
        {
            // Any exception from Close is swallowed, so the method returns true in every case.
            try
            {
                _dbConnection.Close();
            }
            catch 
            {
            }
            return true;
        }

        ///<summary>
        /// Connect to database with current connection string.
        ///</summary>
        public bool connectDB(string connectionString)
        {
            try
            {
                // Both fields are replaced before Open is attempted, so a failed call still leaves
                // the new, unopened connection in _dbConnection and does not touch _isConnected.
                _dbConnectionString = connectionString;
                _dbConnection = new SqlConnection(connectionString);
                _dbConnection.Open();
                _isConnected = true;
                return (true);
            }
            catch 
            {
                // The connection string is written into the error text with any password removed.
                SetError(DB_CONNECT_ERROR, "Unable to connect to database using - " +
                    MaskConnectionString(connectionString));
                // Returns false rather than throwing; the constructors are what convert this into
                // an exception.
                return (false);
            }
        }

        ///<summary>
        /// Delete credential.
        ///</summary>
        public void deleteCard(int cardId)
        {
            SqlCommand cmd;
            try
            {
                // Failures are rethrown as a new Exception whose text joins a fixed prefix and the
                // original message; the original exception is not attached as its inner exception.
                cmd = new SqlCommand("cardDelete", _dbConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@cardId", SqlDbType.Int));
                cmd.Parameters["@cardId"].Value = cardId;
                cmd.ExecuteNonQuery();
            }
            catch (System.Exception err)
            {
                throw new Exception("Unable to delete card - " + err.Message);
            }
        }

        ///<summary>
        /// Execute stored proc with timeout.
        ///</summary>
        public bool ExecuteSP(string spName, int timeout)
        {
            SqlCommand comm;
            try
            {
                comm = new SqlCommand(spName, _dbConnection);
                comm.CommandType = CommandType.StoredProcedure;
                // CommandTimeout is in seconds and 0 means wait without limit;
                // ReconcileCertificateAuthority passes 300.
                comm.CommandTimeout = timeout;
                comm.ExecuteNonQuery();
                return true;
            }
            catch (System.Exception err)
            {
                SetError(DB_CONNECT_ERROR, "Error Executing SP: " + err.Message);
            }
            return false;
        }

        ///<summary>
        /// Execute sql command, no return set.
        ///</summary>
        public bool ExecuteSQL(string stmt)
        {
            try
            {
                // stmt runs as plain text under the default CommandType.Text with no parameters;
                // TruncateTable bracket-quotes its table name before handing the statement here.
                SqlCommand comm = new SqlCommand(stmt, _dbConnection);
                comm.ExecuteNonQuery();
                return true;
            }
            catch (System.Exception err)
            {
                SetError(DB_CONNECT_ERROR, "Error Executing Stmt: " + err.Message);
            }
            return false;
        }

        ///<summary>
        /// Delete credential based on identifier.
        ///</summary>
        public bool deleteCredentialByIdentifier(string cardIdentifier)
        {
            // There is no try block here, so a SqlException reaches the caller unchanged; true is
            // returned only when execution completes.
            SqlCommand comm = new SqlCommand("deleteCardByIdentifier", _dbConnection);
            comm.CommandType = CommandType.StoredProcedure;
            comm.Parameters.Add(new SqlParameter("@cardIdentifier", SqlDbType.VarChar, 128)).Value = cardIdentifier;
            comm.ExecuteNonQuery();
            return true;
        }
        ///<summary>
        /// Delete certificate authority.
        ///</summary>
        public bool deleteCertificateAuthorityByAuthName(string aname)
        {
            // Same pattern as deleteCredentialByIdentifier: exceptions propagate unwrapped,
            // otherwise true.
            SqlCommand comm = new SqlCommand("deleteCertificateAuthorityByName", _dbConnection);
            comm.CommandType = CommandType.StoredProcedure;
            comm.Parameters.Add(new SqlParameter("@authorityName", SqlDbType.VarChar,128)).Value = aname;
            comm.ExecuteNonQuery();
            return true;
        }

        ///<summary>
        /// Validate the user info when needed.
        ///</summary>
        public int validateUser(string username, string password)
        {
            SqlCommand comm;


            // Returns -1 without contacting the server when the connection never opened, so -1
            // here means no connection rather than a level read from the database.
            if (!_isConnected)
            {
                return -1;
            }

            //
            // validate the user here.
            //
            try
            {
                comm = new SqlCommand("userValidate", _dbConnection);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@userName", SqlDbType.VarChar, 50));
                comm.Parameters.Add(new SqlParameter("@password", SqlDbType.VarChar, 255));
                // @accessLevel and @userId are both declared as outputs, but this overload reads
                // only @accessLevel.
                comm.Parameters.Add(new SqlParameter("@accessLevel", SqlDbType.Int)).Direction = ParameterDirection.Output;
                comm.Parameters.Add(new SqlParameter("@userId", SqlDbType.Int)).Direction = ParameterDirection.Output;
                comm.Parameters["@userName"].Value = username;
                comm.Parameters["@password"].Value = password;
                comm.ExecuteNonQuery();
                // If the procedure leaves @accessLevel as DBNull, Convert.ToInt32 throws
                // InvalidCastException, which the catch rewraps as "Unable to validate user".
                return (Convert.ToInt32(comm.Parameters["@accessLevel"].Value));
            }
            catch (Exception err)
            {
                throw new Exception("Unable to validate user:" + err.Message);
            }
        }

        ///<summary>
        /// Reset all enrollments in badge table.
        ///</summary>
        public bool resetEnrollments()
        {
            SqlCommand comm;

            // No try block, so any SqlException reaches the caller directly.
            comm = new SqlCommand("resetEnrollments", _dbConnection);
            comm.CommandType = CommandType.StoredProcedure;
            comm.ExecuteNonQuery();
            return true;
        }

        ///<summary>
        /// Insert credential.
        ///</summary>
        public int insertCredential(Credential credential)
        {
            SqlCommand comm;

            try
            {
                comm = new SqlCommand("insertNewCard", _dbConnection);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@objectId", SqlDbType.Int)).Value = credential.ObjectID;
                // Every new card is sent with status 1, original card id 0 and both key sizes 0;
                // only the key types, keys and issuers come from the credential.
                comm.Parameters.Add(new SqlParameter("@status", SqlDbType.Int)).Value = 1;
                comm.Parameters.Add(new SqlParameter("@expireDate", SqlDbType.DateTime)).Value = credential.ExpirationDateTime;
                comm.Parameters.Add(new SqlParameter("@originalCardId", SqlDbType.Int)).Value = 0;  
                comm.Parameters.Add(new SqlParameter("@chuidHash", SqlDbType.VarBinary)).Value = credential.ChuidHash;
                comm.Parameters.Add(new SqlParameter("@fascn", SqlDbType.VarBinary)).Value = credential.FASCN;
                comm.Parameters.Add(new SqlParameter("@guid", SqlDbType.VarBinary)).Value = credential.HighAssuranceGUID;
                comm.Parameters.Add(new SqlParameter("@tpk", SqlDbType.VarBinary)).Value = credential.TPK;
                comm.Parameters.Add(new SqlParameter("@cakIssuer", SqlDbType.VarChar, 255)).Value = credential.CakIssuer;
                // @cakKey and @pakKey are VarChar with no size given, so SqlClient infers the size
                // from each value.
                comm.Parameters.Add(new SqlParameter("@cakKey", SqlDbType.VarChar)).Value = credential.CakKey;
                comm.Parameters.Add(new SqlParameter("@cakKeySize", SqlDbType.Int)).Value = 0;
                comm.Parameters.Add(new SqlParameter("@cakKeyType", SqlDbType.Int)).Value = credential.CakKeyType;
                comm.Parameters.Add(new SqlParameter("@pakIssuer", SqlDbType.VarChar, 255)).Value = credential.PakIssuer;
                comm.Parameters.Add(new SqlParameter("@pakKey", SqlDbType.VarChar)).Value = credential.PakKey;
                comm.Parameters.Add(new SqlParameter("@pakKeySize", SqlDbType.Int)).Value = 0;
                comm.Parameters.Add(new SqlParameter("@pakKeyType", SqlDbType.Int)).Value = credential.PakKeyType;
                comm.Parameters.Add(new SqlParameter("@cardType", SqlDbType.Int)).Value = (int)credential.CardType;

                comm.Parameters.Add(new SqlParameter("@cardIdentifier", SqlDbType.VarChar, 128));
                // The identifier depends on card type. A HIGH_ASSURANCE card uses
                // HighAssuranceGUID, and every other type uses FASCN. The chosen bytes are
                // converted by HexEncoding.ToString into the 128-character VarChar parameter.
                comm.Parameters["@cardIdentifier"].Value = HexEncoding.ToString(credential.CardType == CardTypeEnum.HIGH_ASSURANCE ? credential.HighAssuranceGUID : credential.FASCN);

                comm.Parameters.Add(new SqlParameter("@fingerprint", SqlDbType.VarBinary)).Value = credential.FingerprintImage;
                comm.Parameters.Add(new SqlParameter("@cardId", SqlDbType.Int));

                // @cardId is the only output, and whatever the procedure writes into it becomes
                // the method's return value.
                comm.Parameters["@cardId"].Direction = ParameterDirection.Output;

                comm.ExecuteNonQuery();
                return (Convert.ToInt32(comm.Parameters["@cardId"].Value));
            }
            catch (Exception err)
            {
                // The exception is rethrown unwrapped, so callers see the original exception type,
                // unlike the wrapped errors elsewhere in this class.
                throw (err);
            }
        }
        ///<summary>
        /// Insert certificate (CA)
        ///</summary>
        public bool insertCA(CertificateAuthority ca)
        {
            SqlCommand comm;

            try
            {
                comm = new SqlCommand("insertCA", _dbConnection);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@objectId", SqlDbType.Int)).Value = ca.ObjectID;
                comm.Parameters.Add(new SqlParameter("@authorityName", SqlDbType.VarChar, 255)).Value = ca.AuthorityName;
                comm.Parameters.Add(new SqlParameter("@issuer", SqlDbType.VarChar, 255)).Value = ca.Issuer;
                // GoodUntil and LastCAUpdate are sent as DateTimeOffset, keeping their offset from
                // UTC.
                comm.Parameters.Add(new SqlParameter("@goodUntil", SqlDbType.DateTimeOffset)).Value = ca.GoodUntil;
                comm.Parameters.Add(new SqlParameter("@lastUpdate", SqlDbType.DateTimeOffset)).Value = ca.LastCAUpdate;
                comm.ExecuteNonQuery();
                return true;
            }
            catch (Exception err)
            {
                throw (err);
            }
        }
        ///<summary>
        /// Update certificate (CA) signing feedback.
        ///</summary>
        public bool updateCA(CertificateAuthority ca)
        {
            SqlCommand comm;

            try
            {
                comm = new SqlCommand("updateCAStatus", _dbConnection);
                comm.CommandType = CommandType.StoredProcedure;
                // AuthorityName goes into @identifier, not @authorityName as in insertCA, and
                // ObjectID is not sent; status and the two dates travel with it.
                comm.Parameters.Add(new SqlParameter("@identifier", SqlDbType.VarChar, 255)).Value = ca.AuthorityName;
                comm.Parameters.Add(new SqlParameter("@issuer", SqlDbType.VarChar, 255)).Value = ca.Issuer;
                comm.Parameters.Add(new SqlParameter("@status", SqlDbType.Int)).Value = ca.Status;
                comm.Parameters.Add(new SqlParameter("@goodUntil", SqlDbType.DateTimeOffset)).Value = ca.GoodUntil;
                comm.Parameters.Add(new SqlParameter("@lastUpdate", SqlDbType.DateTimeOffset)).Value = ca.LastCAUpdate;
                comm.ExecuteNonQuery();
                return true;
            }
            catch (Exception err)
            {
                throw (err);
            }
        }

        ///<summary>
        /// Find a card based on the supplied identifier for biometrics lookup.
        ///</summary>
        public bool findCard(string cardIdentifier, out int cardId, out int isHot, out byte[] finger, out byte[] tpk)
        {
            SqlCommand comm;

            // The out arrays start as zero-filled placeholders of 1024 and 16 bytes. They are
            // assigned before the try block, so callers get non-null arrays even when the card is
            // not found, a column is DBNull or an error occurs.
            finger = new byte[1024];
            tpk = new byte[16];

            // set the default values
            //
            cardId = -1;
            // cardId and isHot stay at -1 when nothing is found or when an exception occurs before
            // they are assigned.
            isHot = -1;

            //
            //---------------------------------------------------------Procedure
            //
            try
            {
                comm = new SqlCommand("findCard", _dbConnection);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@cardIdentifier", SqlDbType.VarChar, 128)).Value = cardIdentifier;
                comm.Parameters.Add(new SqlParameter("@isFound", SqlDbType.Int));
                comm.Parameters["@isFound"].Direction = ParameterDirection.Output;
                comm.Parameters.Add(new SqlParameter("@cardId", SqlDbType.Int));
                comm.Parameters["@cardId"].Direction = ParameterDirection.Output;
                comm.Parameters.Add(new SqlParameter("@isHot", SqlDbType.Int));
                comm.Parameters["@isHot"].Direction = ParameterDirection.Output;
                // The @finger output allows up to 2048 bytes, twice the size of the default
                // placeholder.
                comm.Parameters.Add(new SqlParameter("@finger", SqlDbType.VarBinary, 2048));
                comm.Parameters["@finger"].Direction = ParameterDirection.Output;
                comm.Parameters.Add(new SqlParameter("@tpk", SqlDbType.VarBinary, 16));
                comm.Parameters["@tpk"].Direction = ParameterDirection.Output;
                comm.ExecuteNonQuery();
                // Only an @isFound of exactly 1 counts as found; any other value returns false
                // with the defaults. A DBNull here makes Convert.ToInt32 throw, which also ends in
                // false.
                if (Convert.ToInt32(comm.Parameters["@isFound"].Value) == 0x01)
                {
                    if (comm.Parameters["@cardId"].Value != DBNull.Value)
                        cardId = (Int32)comm.Parameters["@cardId"].Value;
                    // @isHot is cast with no DBNull check. A DBNull here throws, and the catch
                    // returns false even though cardId may already hold the found id.
                    isHot = (Int32)comm.Parameters["@isHot"].Value;
                    if (comm.Parameters["@finger"].Value != DBNull.Value)
                        finger = (byte[])comm.Parameters["@finger"].Value;
                    if (comm.Parameters["@tpk"].Value != DBNull.Value)
                        tpk = (Byte[])comm.Parameters["@tpk"].Value;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch 
            {
                // Every exception, including a lost connection, becomes false just like not found,
                // and no error text is recorded.
                return false;
            }
        }

        ///<summary>
        /// Return a sql adapter for the administrative users table.
        ///</summary>
        public SqlDataAdapter getSystemUserAdapter()
        {
            // All four commands share _dbConnection. The delete, update and insert parameters are
            // bound to DataTable columns through their source-column argument, so the adapter's
            // Update fills them from each changed row.
            SqlDataAdapter myDataAdapter = null;

            try
            {
                myDataAdapter = new SqlDataAdapter();


                //
                //-------------------------------------------------Select Command
                //
                SqlCommand mySelectCommand = new SqlCommand("getUserListAdmin", _dbConnection);
                mySelectCommand.CommandType = CommandType.StoredProcedure;
                myDataAdapter.SelectCommand = mySelectCommand;

                //
                //-------------------------------------------------Delete Command
                //
                SqlCommand myDeleteCommand = new SqlCommand("userDelete", _dbConnection);
                myDeleteCommand.CommandType = CommandType.StoredProcedure;
                myDeleteCommand.Parameters.Add("@userId", SqlDbType.Int, 4, "userId");
                // The current SystemAccess.UserName is copied once when the adapter is built.
                // Changing the user name later does not reach this adapter's commands.
                myDeleteCommand.Parameters.Add("@uusername", SqlDbType.VarChar).Value = SystemAccess.UserName;
                myDataAdapter.DeleteCommand = myDeleteCommand;

                //
                //-------------------------------------------------Update Command Command
                //
                SqlCommand myUpdateCommand = new SqlCommand("userUpdate", _dbConnection);
                myUpdateCommand.CommandType = CommandType.StoredProcedure;

                myUpdateCommand.Parameters.Add("@userId", SqlDbType.Int, 4, "userId");
                myUpdateCommand.Parameters.Add("@userName", SqlDbType.VarChar, 50, "userName");
                myUpdateCommand.Parameters.Add("@password", SqlDbType.VarChar, 255, "password");
                myUpdateCommand.Parameters.Add("@accessLevel", SqlDbType.Int, 4, "accessLevel");
                myUpdateCommand.Parameters.Add("@uusername", SqlDbType.VarChar).Value = SystemAccess.UserName;
                myDataAdapter.UpdateCommand = myUpdateCommand;

                //
                //-------------------------------------------------Insert Command
                //
                SqlCommand myInsertCommand = new SqlCommand("userAdd", _dbConnection);
                myInsertCommand.CommandType = CommandType.StoredProcedure;

                myInsertCommand.Parameters.Add("@userName", SqlDbType.VarChar, 50, "userName");
                myInsertCommand.Parameters.Add("@password", SqlDbType.VarChar, 255, "password");
                myInsertCommand.Parameters.Add("@accessLevel", SqlDbType.Int, 4, "accessLevel");
                myInsertCommand.Parameters.Add("@uusername", SqlDbType.VarChar).Value = SystemAccess.UserName;
                myDataAdapter.InsertCommand = myInsertCommand;
            }
            catch (System.Exception err)
            {
                // On failure the adapter is still returned, partly configured, or null if it was
                // never created.
                SetError(DB_CONNECT_ERROR, "Error building site list adapter: " + err.ToString());
            }
            return (myDataAdapter);
        }




        ///<summary>
        /// Return lookup table.
        ///</summary>
        public DataTable getAccessList()
        {
            // Passes panel 0 and, through the three-argument overload, includeExisting 0.
            return (getLUTable(USERACCESS, 0));
        }

        ///<summary>
        /// Return a data reader for retrieving all panel rows.
        ///</summary>
        public SqlDataReader getAllPanelRows()
        {
            SqlDataReader reader = null;
            SqlCommand comm;

            try
            {
                comm = new SqlCommand("getPanelRows", _dbConnection);
                comm.CommandType = CommandType.StoredProcedure;
                // The open reader keeps the shared connection busy until the caller closes it. No
                // other command can run on this connection meanwhile unless MARS is enabled in the
                // connection string.
                reader = comm.ExecuteReader();
                return (reader);
            }
            catch (SqlException err)
            {
                // Only SqlException is caught, and null is returned after it. Other exceptions,
                // such as InvalidOperationException from a reader still open, reach the caller.
                SetError(DB_CONNECT_ERROR, "Error retrieving enrollments: " + err.ToString());
            }
            return (reader);
        }

        ///<summary>
        /// Return a data reader for the soa records.
        ///</summary>
        public SqlDataReader getAllSOARows()
        {
            SqlDataReader reader = null;
            SqlCommand comm;

            try
            {
                comm = new SqlCommand("getAllPanelSOA", _dbConnection);
                comm.CommandType = CommandType.StoredProcedure;
                reader = comm.ExecuteReader();
                return (reader);
            }
            catch (SqlException err)
            {
                // Same handling as getAllPanelRows: SetError plus a null reader on SqlException.
                SetError(DB_CONNECT_ERROR, "Error retrieving soa records: " + err.ToString());
            }
            return (reader);
        }

        ///<summary>
        /// Return a data table for the stored proc.
        ///</summary>
        public DataTable getDataTable(string storedProcedure)
        {
            DataTable lutTable = null;
            string sp = storedProcedure;

            // Returns null without querying when not connected, so callers must check for null as
            // well as for an empty table.
            if (isConnected == false)
            {
                return (lutTable);
            }
            try
            {
                SqlCommand sqlCommand = new SqlCommand(sp, _dbConnection);
                sqlCommand.CommandType = CommandType.StoredProcedure;

                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
                sqlDataAdapter.SelectCommand = sqlCommand;

                lutTable = new DataTable();
                // Fill opens and closes the connection itself only when it finds it closed. Here
                // the connection is already open, so it stays open afterwards.
                sqlDataAdapter.Fill(lutTable);
            }
            catch (System.Exception err)
            {
                // use message handler to report to user.
                SetError(DB_CONNECT_ERROR, "Error building access list: " + err.ToString());
            }
            return (lutTable);
        }

        /// <summary>
        /// Return the highest current panel transaction id.
        /// </summary>
        public int getLastTransaction()
        {
            SqlCommand comm;

            try
            {
                comm = new SqlCommand("getLastTrans", _dbConnection);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@lastTransactionId", SqlDbType.Int));
                comm.Parameters["@lastTransactionId"].Direction = ParameterDirection.Output;
                comm.ExecuteNonQuery();
                // The output is cast directly to Int32, so a DBNull result throws and the catch
                // returns -1, the same as any other failure.
                return ((Int32)comm.Parameters["@lastTransactionId"].Value);
            }
            catch 
            {
                return (-1);
            }
        }

        ///<summary>
        /// Return a lookup table.
        ///</summary>
        public DataTable getLUTable(Int32 luType, Int32 panelId)
        {
            // Example: getLUTable(8, 0) runs the getLUTable procedure with @valueType 8, @panelId
            // 0 and @includeExisting 0.
            return(getLUTable(luType, panelId, 0));
        }
        ///<summary>
        /// Return a lookup table
        ///</summary>
        public DataTable getLUTable(Int32 luType, Int32 panelId, Int32 includeExisting)
        {
            DataTable lutTable = null;
            string sp = "getLUTable";

            if (isConnected == false)
            {
                return (lutTable);
            }
            try
            {
                SqlCommand sqlCommand = new SqlCommand(sp, _dbConnection);
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add(new SqlParameter("@valueType", SqlDbType.Int)).Value = luType;
                sqlCommand.Parameters.Add(new SqlParameter("@panelId", SqlDbType.Int)).Value = panelId;
                sqlCommand.Parameters.Add(new SqlParameter("@includeExisting", SqlDbType.Int)).Value = includeExisting;

                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
                sqlDataAdapter.SelectCommand = sqlCommand;

                lutTable = new DataTable();
                // On an exception the table may hold whatever rows were read before the failure,
                // and it is still returned.
                sqlDataAdapter.Fill(lutTable);
            }
            catch (System.Exception err)
            {
                // use message handler to report to user.
                SetError(DB_CONNECT_ERROR, "Error building access list: " + err.ToString());
            }
            return (lutTable);
        }

        /// <summary>
        /// Return the highest current panel transaction id.
        /// </summary>
        public int getMaxTransaction()
        {
            SqlCommand comm;

            try
            {
                comm = new SqlCommand("getMaxTransaction", _dbConnection);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@maxTransaction", SqlDbType.Int));
                comm.Parameters["@maxTransaction"].Direction = ParameterDirection.Output;
                comm.ExecuteNonQuery();
                // As in getLastTransaction, a DBNull output or any other failure yields -1.
                return ((Int32)comm.Parameters["@maxTransaction"].Value);
            }
            catch 
            {
                return (-1);
            }
        }

        /// <summary>
        /// Return a data reader for retrieving current panel transactions.
        /// </summary>
        public SqlDataReader getPanelTransactions(int startingId)
        {
            SqlDataReader reader = null;
            SqlCommand comm;

            try
            {
                comm = new SqlCommand("getPanelTransactions", _dbConnection);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@startingId", SqlDbType.Int)).Value = startingId;
                reader = comm.ExecuteReader();
            }
            catch (SqlException err)
            {
                // A SqlException leaves reader null, and that null is what gets returned.
                SetError(DB_CONNECT_ERROR, "Error retrieving active enrollments: " + err.ToString());
            }
            return (reader);
        }

        ///<summary>
        /// Convert from comma separated names to normal. (last,first)
        ///</summary>
        public string parseCommaName(string name)
        {
            // Null is returned as is. An empty string gives one empty token and comes back empty.
            if (name == null)
            {
                return (name);
            }
            string[] sep = new string[1] { "," };
            // StringSplitOptions.None keeps empty entries, so "smith," still counts as two tokens.
            // Trimming leaves "" and "smith", which join to " smith" and title-case to " Smith"
            // with a leading space.
            string[] tokens = name.Split(sep, StringSplitOptions.None);
            string normalName;

            // Example: "smith, john" splits into "smith" and " john", becomes "john smith", then
            // "John Smith". With two or more commas the whole input is kept and only title-cased.
            // ToTitleCase leaves words that are entirely upper case unchanged, so "SMITH, JOHN"
            // gives "JOHN SMITH".
            switch (tokens.Length)
            {
                case 0x01:
                    normalName = tokens[0x00].Trim();
                    break;
                case 0x02:
                    normalName = tokens[0x01].Trim() + " " + tokens[0x00].Trim();
                    break;
                default:
                    normalName = name;
                    break;
            }
            //
            // convert the name to title case for all users, this is silly, it should be part of the import.
            //
            return (System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(normalName));
        }

        ///<summary>
        /// Set the card status, change between active or expire, delete is another function.
        ///</summary>
        public void setCardStatus(int cardId, int status)
        {
            SqlCommand comm;
            try
            {
                comm = new SqlCommand("changeCardStatus", _dbConnection);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@cardId", SqlDbType.Int));
                comm.Parameters["@cardId"].Value = cardId;
                comm.Parameters.Add(new SqlParameter("@status", SqlDbType.Int));
                comm.Parameters["@status"].Value = status;
                // The int status goes to the procedure unchanged; any failure is rethrown with the
                // "Unable to change card status" prefix.
                comm.ExecuteNonQuery();
            }
            catch (System.Exception err)
            {
                throw new Exception("Unable to change card status - " + err.Message);
            }
        }

        ///<summary>
        /// Truncate a table
        ///</summary>
        public bool TruncateTable(string tableName)
        {
            // The name is bracket-quoted first, so dbo.Cards becomes [dbo].[Cards]; the result
            // follows ExecuteSQL, giving false plus errorString on failure.
            return (ExecuteSQL("truncate table " + QuoteIdentifier(tableName)));
        }

        ///<summary>
        /// Quote each part of a (possibly schema qualified) table name.
        ///</summary>
        private static string QuoteIdentifier(string name)
        {
            // Null or empty names are returned unchanged, so TruncateTable then sends "truncate
            // table " with no name.
            if (String.IsNullOrEmpty(name))
            {
                return (name);
            }
            string[] parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                // Each part is trimmed, loses its leading [ and trailing ] characters, has any
                // remaining ] doubled, and is then wrapped in brackets. Example: "[dbo].my]tab"
                // becomes "[dbo].[my]]tab]". A dot inside brackets still splits the name at that
                // dot.
                parts[i] = "[" + parts[i].Trim().TrimStart('[').TrimEnd(']').Replace("]", "]]") + "]";
            }
            return (String.Join(".", parts));
        }

        ///<summary>
        /// Update the pacs id for the card.
        ///</summary>
        public void updatePACSId(int cardId, ulong pacsId)
        {
            SqlCommand comm;
            try
            {
                comm = new SqlCommand("cardUpdatePACSId", _dbConnection);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@cardId", SqlDbType.Int)).Value = cardId;
                // pacsId is a ulong sent as Decimal, which holds the full unsigned 64-bit range
                // that SqlDbType.BigInt could not.
                comm.Parameters.Add(new SqlParameter("@pacsId", SqlDbType.Decimal)).Value = pacsId;
                comm.ExecuteNonQuery();
            }
            catch (System.Exception err)
            {
                throw new Exception("Unable to update card PACS id - " + err.Message);
            }
        }

        ///<summary>
        /// Update the database with the results of the template assignment.
        ///</summary>
        public bool ReconcileCredentials(out int newCard, out int deleteCard)
        {
            SqlCommand comm;

            try
            {
                comm = new SqlCommand("reconcileCredentials", _dbConnection);
                // A CommandTimeout of 1200 seconds allows the procedure up to twenty minutes
                // before the call fails.
                comm.CommandTimeout = 1200;
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@newCard", SqlDbType.Int));
                comm.Parameters["@newCard"].Direction = ParameterDirection.Output;
                comm.Parameters.Add(new SqlParameter("@deleteCard", SqlDbType.Int));
                comm.Parameters["@deleteCard"].Direction = ParameterDirection.Output;
                comm.ExecuteNonQuery();
                newCard = Convert.ToInt32(comm.Parameters["@newCard"].Value);
                deleteCard = Convert.ToInt32(comm.Parameters["@deleteCard"].Value);

            }
            catch (System.Exception err)
            {
                throw new Exception("Unable to update card PACS id - " + err.Message);
            }
            // Reached only when no exception occurred, because every failure throws; the method
            // never returns false.
            return (true);
        }

        /// <summary>
        /// Runs the procedure through ExecuteSP with a 300-second timeout, so failure gives false
        /// and sets errorString instead of throwing.
        /// </summary>
        public bool ReconcileCertificateAuthority()
        {
            return (ExecuteSP("reconcileCertificateAuthority", 300));
        }

        public int validateUser(string username, string password, out int userId, out int readerId, out int zeroView)
        {
            SqlCommand comm;

            // C# requires every out parameter to be assigned on each return path, including the
            // early -1 return below, so they are zeroed first.
            userId = 0;
            readerId = 0;
            zeroView = 0;

            if (!_isConnected)
            {
                return -1;
            }

            //
            // validate the user here.
            //
            try
            {
                comm = new SqlCommand("userValidate", _dbConnection);
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandTimeout = 180;
                comm.Parameters.Add(new SqlParameter("@userName", SqlDbType.VarChar, 50));
                comm.Parameters.Add(new SqlParameter("@password", SqlDbType.VarChar, 255));
                comm.Parameters.Add(new SqlParameter("@accessLevel", SqlDbType.Int)).Direction = ParameterDirection.Output;
                comm.Parameters.Add(new SqlParameter("@userId", SqlDbType.Int)).Direction = ParameterDirection.Output;

                comm.Parameters["@userName"].Value = username;
                comm.Parameters["@password"].Value = password;
                comm.ExecuteNonQuery();
                Int32 accessLevel = (Convert.ToInt32(comm.Parameters["@accessLevel"].Value));
                // A DBNull @userId makes Convert.ToInt32 throw. The call then fails with "Unable
                // to validate user" instead of returning the level already read.
                userId = Convert.ToInt32(comm.Parameters["@userId"].Value);
                return (accessLevel);
            }
            catch (Exception err)
            {
                throw new Exception("Unable to validate user:" + err.Message);
            }
        }

        ///<summary>
        /// Build an item from a row by loading the supplied properties with
        /// values loaded from the row
        ///</summary>
        private static T CreateItemFromRow<T>(DataRow row, IList<PropertyInfo> properties) where T : new()
        {
            // The new() constraint lets T be created through its parameterless constructor. Each
            // listed property is set from the row column of the same name. row[name] throws
            // ArgumentException when that column is missing, and SetValue throws when the column
            // holds DBNull and the property type cannot take it.
            T item = new T();
            foreach (var property in properties)
            {
                property.SetValue(item, row[property.Name], null);
            }
            return item;
        }

        ///<summary>
        /// Set both error string and code.
        ///</summary>
        private void SetError(int errCode, string userStr)
        {
            // Example: errCode 1 is stored as "0x1", and 26 would be stored as "0x1A".
            _ErrCode = "0x" + errCode.ToString("X");
            _ErrStr = userStr;
        }

        ///<summary>
        /// Return the connection string without its password.
        ///</summary>
        private static string MaskConnectionString(string connectionString)
        {
            try
            {
                // Parsing throws on a malformed connection string, and the catch then returns an
                // empty string so the error text in connectDB can still be built.
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connectionString);
                builder.Remove("Password");
                return (builder.ConnectionString);
            }
            catch
            {
                return (String.Empty);
            }
        }
    }

    /// <summary>
    /// Plain settings holder in which only ConnectionString gets a default: a local SQLEXPRESS
    /// instance using Windows integrated security. The numeric properties start at 0 and the other
    /// strings at null.
    /// </summary>
    public class DBConfiguration
    {
        public int ConnectionRetries { get; set; }
        public string ConnectionString { get; set; }
        public int ConnectionTimeout { get; set; }
        public string DBName { get; set; }
        public string Password { get; set; }
        public string Server { get; set; }
        public string Username { get; set; }

        public DBConfiguration()
        {
            ConnectionString = "server=localhost\\SQLEXPRESS; integrated security = true; Initial Catalog = FicamHA";
        }
    }
}
