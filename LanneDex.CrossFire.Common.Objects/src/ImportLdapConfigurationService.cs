/*
 * Runs LDAP configuration queries (server info, structural and auxiliary classes, attributes and
 * sample records) either in this process or on the server, depending on the client type. Each
 * public method wraps its single LDAP call in an LdapConfigCall delegate and passes it, with a
 * method name equal to its own, to LdapConfigMethod.Execute. A non-standalone client sends that
 * name and the config to the server as a service request naming this class. A standalone client
 * creates an LDAP service, connects, runs the delegate and disconnects in a finally block. A local
 * failure is rethrown as a CrossFireException that carries a service fault.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;

using LanneDex.CrossFire.Common.Core;
using LanneDex.Shared.LdapImport.Api;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Common.Objects
{
    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.Standalone)]
    public class ImportLdapConfigurationService
    {
        /// <summary>
        /// One query against an LDAP service that ExecuteLocal has already connected; the service
        /// is disconnected as soon as the delegate returns.
        /// </summary>
        internal delegate ReturnT LdapConfigCall<ReturnT>(ILdapInformationService ldapService);

        internal static class LdapConfigMethod
        {
            internal static ReturnT ExecuteRemote<ReturnT>(string methodName, ImportLdapSource.ConfigInfo config)
            {
                // The request names this class and the method by string, so methodName has to
                // match a public method here; it sends the current thread culture, not a
                // caller-supplied one, along with the whole config.
                ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(ImportLdapConfigurationService).FullName, methodName, CultureInfo.CurrentCulture, config);
                if (result.Fault != null)
                {
                    throw new CrossFireException(result.Fault);
                }
                // The server result is cast without a check, so a result of another type surfaces
                // as an InvalidCastException.
                return (ReturnT)result.OperationResult;
            }

            internal static ReturnT ExecuteLocal<ReturnT>(LdapConfigCall<ReturnT> method, CultureInfo cultureInfo, ConnectionConfiguration config, int timeout)
            {
                ReturnT retVal = default(ReturnT);
                ILdapInformationService ldapService = null;
                try
                {
                    // The clone is a writable copy, so the pattern change below neither alters the
                    // caller's culture nor fails on a read-only culture.
                    CultureInfo threadCulture = (CultureInfo)cultureInfo.Clone();
                    string forceLocaleDates = ConfigurationManager.AppSettings["LDAPTreatAllDatesAsLocal"];
                    // Unless the setting is exactly "1" after trimming, the full date/time pattern
                    // becomes short date, a space, long time, then a literal GMT-00:00 suffix (the
                    // backslash keeps the M from being read as a month); with "1" the culture's
                    // own pattern is kept.
                    if (forceLocaleDates == null || forceLocaleDates.Trim() != "1")
                    {
                        threadCulture.DateTimeFormat.FullDateTimePattern = cultureInfo.DateTimeFormat.ShortDatePattern + " " + cultureInfo.DateTimeFormat.LongTimePattern + " G\\MT-00:00";
                    }

                    ldapService = LdapFactory.CreateLdapInformationService(threadCulture);
                    ldapService.Connect(config, timeout);

                    // Reached only after Connect succeeded; a failure in the factory, in Connect
                    // or in the query goes to the catch below.
                    retVal = method(ldapService);
                }
                catch (Exception except)
                {
                    // ThrowServiceException always throws, so the return below is reached only on
                    // success; the finally block still disconnects first.
                    ThrowServiceException(except);
                }
                finally
                {
                    // Stays null when the factory itself threw, in which case there is nothing to
                    // disconnect.
                    if (ldapService != null)
                    {
                        ldapService.Disconnect();
                    }
                }
                return retVal;
            }

            internal static ReturnT Execute<ReturnT>(string remoteMethod, LdapConfigCall<ReturnT> localMethod, CultureInfo cultureInfo, ImportLdapSource.ConfigInfo config)
            {
                ReturnT retVal = default(ReturnT);
                // Any client type other than Standalone goes to the server; only a standalone
                // client connects to LDAP directly.
                if (ClientServerConnection.Instance.ClientInfo.ClientType != ClientType.Standalone)
                {
                    retVal = ExecuteRemote<ReturnT>(remoteMethod, config);
                }
                else
                {
                    // Locally only the connection settings and the message response timeout are
                    // passed on; the delegate reads any other config values itself.
                    retVal = ExecuteLocal<ReturnT>(localMethod, cultureInfo, config.LdapConfig.Connection, config.LdapConfig.MessageResponseTimeout);
                }
                return retVal;
            }

            private static void ThrowServiceException(Exception except)
            {
                CrossFireServiceFault fault = null;

                LdapApiException ldapException = except as LdapApiException;
                if (ldapException != null)
                {
                    string additionMessage = string.Empty;
                    // When the LDAP exception carries an embedded message, it is formatted into
                    // the LdapErrorDetails resource text and attached as extra detail; otherwise
                    // the detail is an empty string.
                    if (!string.IsNullOrEmpty(ldapException.ImbeddedMessage))
                    {
                        additionMessage = string.Format(Properties.Resources.LdapErrorDetails, ldapException.ImbeddedMessage);
                    }

                    fault = new CrossFireServiceFault(typeof(ImportLdapSource), "LdapErrorTranslated",
                        except.Message, additionMessage);
                }
                else
                {
                    // Any other exception keeps only its message, under the LdapErrorInternal key
                    // of this service.
                    fault = new CrossFireServiceFault(typeof(ImportLdapConfigurationService), "LdapErrorInternal", except.Message);
                }

                throw new CrossFireException(fault);
            }
        }

        public ImportLdapConfigurationService()
        {
        }

        [CLSCompliant(false)]
        public GeneralLdapServerInfo GetLdapServerInfo(CultureInfo cultureInfo, ImportLdapSource.ConfigInfo config)
        {
            LdapConfigCall<GeneralLdapServerInfo> call = delegate(ILdapInformationService ldapService)
            {
                return ldapService.GetLdapServerInfo(config.LdapConfig.MessageResponseTimeout);
            };

            return LdapConfigMethod.Execute("GetLdapServerInfo", call, cultureInfo, config);
        }

        public IList<String> GetLdapStructuralClasses(CultureInfo cultureInfo, ImportLdapSource.ConfigInfo config)
        {
            LdapConfigCall<IList<String>> call = delegate(ILdapInformationService ldapService)
            {
                return ldapService.GetLdapStructuralClasses(config.LdapConfig.MessageResponseTimeout);
            };

            return LdapConfigMethod.Execute("GetLdapStructuralClasses", call, cultureInfo, config);
        }

        public IList<String> GetLdapAuxiliaryClasses(CultureInfo cultureInfo, ImportLdapSource.ConfigInfo config)
        {
            LdapConfigCall<IList<String>> call = delegate(ILdapInformationService ldapService)
            {
                return ldapService.GetLdapAuxiliaryClasses(config.LdapConfig.MessageResponseTimeout);
            };

            return LdapConfigMethod.Execute("GetLdapAuxiliaryClasses", call, cultureInfo, config);
        }

        [CLSCompliant(false)]
        public LdapSchema GetLdapAttributes(CultureInfo cultureInfo, ImportLdapSource.ConfigInfo config)
        {
            LdapConfigCall<LdapSchema> call = delegate(ILdapInformationService ldapService)
            {
                LdapSchema result = null;
                List<string> requestedClasses = null;
                // Without a requested class the list stays null and is passed to GetLdapAttributes
                // as it is.
                if (config.RequestedClass != null)
                {
                    requestedClasses = config.RequestedClass.GetAllClasses();
                }

                result = ldapService.GetLdapAttributes(requestedClasses, config.LdapConfig.MessageResponseTimeout);

                return result;
            };

            return LdapConfigMethod.Execute("GetLdapAttributes", call, cultureInfo, config);
        }

        [CLSCompliant(false)]
        public RecordToTransfer[] GetTestRecords(CultureInfo cultureInfo, ImportLdapSource.ConfigInfo config)
        {
            LdapConfigCall<RecordToTransfer[]> call = delegate(ILdapInformationService ldapService)
            {
                string lastRecord = "";
                int pageSize = 0;
                int recordOffset = 0;
                int recordNumber = config.SampleRecordLimit;
                // Page size and offset are both 0, config.SampleRecordLimit sets the record count,
                // and the lastRecord output is discarded because only the records are returned.
                return ldapService.GetTestRecords(recordNumber, pageSize, recordOffset, config.LdapConfig.Connection.BaseDN, config.LdapConfig.Connection.SearchFilter, null, config.LdapConfig.MessageResponseTimeout, config.LdapConfig.Connection.SearchSubtree, out lastRecord);
            };

            return LdapConfigMethod.Execute("GetTestRecords", call, cultureInfo, config);
        }
    }
}
