/*
 * Imitates an LDAP information service so the import screens can run without a directory server. A
 * single connected flag gates the whole class. Connect sets it and throws if it is already set,
 * Disconnect clears it, and every query throws LdapApiException while it is clear. The queries
 * return fixed class lists, a built-in or file-loaded attribute schema, and ten canned records
 * filtered by base DN. The culture handed to the constructor is only stored and exposed.
 */
using System;
using LanneDex.Shared.LdapImport.Api;
using System.Collections.Generic;
using System.Globalization;

namespace LanneDex.Shared.LdapImport.Simulator
{
    public class LdapInformationSimulator : ILdapInformationService
    {

        /// <summary>
        /// Shared gate for every method: Connect needs it false, each query needs it true, and
        /// Disconnect resets it.
        /// </summary>
        bool _connected = false;

        CultureInfo _cultureInfo;

        public CultureInfo CultureInfo
        {
            get { return _cultureInfo; }
            set { _cultureInfo=value; }
        }

        /// <summary>
        /// Being private, this leaves the culture constructor as the only public way in, which is
        /// the one the factory's Activator call matches.
        /// </summary>
        private LdapInformationSimulator()
            : base()
        {
        }

        public LdapInformationSimulator(CultureInfo cultureInfo)
        {
            _cultureInfo = cultureInfo;
        }

        #region ILdapInformationService Members

        /// <summary>
        /// Neither the configuration nor the timeout is read; the only effect is flipping the flag,
        /// so a second Connect without a Disconnect in between throws.
        /// </summary>
        public void Connect(ConnectionConfiguration connConf, int timeout)
        {
            if (_connected)
            {
                //Already connected
                throw new LdapApiException("Already connected, cannot connect again");
            }
            else
            {
                //just pretend and do nothing
                _connected = true;
            }
        }

        public GeneralLdapServerInfo GetLdapServerInfo(int timeout)
        {
            if (!_connected)
            {
                throw new LdapApiException("Not connected");
            }

            // The flag set and the comma-separated text describe the same two mechanisms, and the
            // implementation class marks the result as coming from the simulator.
            return new GeneralLdapServerInfo(ImplementationClass.LdapSimulator)
            {
                SaslMechanismEnum = SaslMechanisms.Anonymous | SaslMechanisms.Digest_MD5,
                SaslMechanisms = "Anonymous, Digest-MD5",
                ServerVendor = "Microsoft Active Directory",
                ServerVersions = "2, 3",
                SupportedControls = LdapControls.MicrosoftShowDeleted |
                                    LdapControls.Paging |
                                    LdapControls.VirtualListView
            };
        }

        public IList<String> GetLdapStructuralClasses(int timeout)
        {
            if (!_connected)
            {
                throw new LdapApiException("Not connected");
            }
            List<string> structList = new List<string>();
            // Just add some junk to find errors in the user intergace
            structList.Add("FirstStructClass");
            // The loop runs i = 1 to 100, so with the first and last sentinels the list holds 102
            // names.
            for (int i = 1; i < 101; i++)
            {
                structList.Add("StructClass-" + i);
            }
            structList.Add("LastStructClass");
            return structList;
        }

        public IList<string> GetLdapAuxiliaryClasses(int timeout)
        {
            if (!_connected)
            {
                throw new LdapApiException("Not connected");
            }
            List<string> auxList = new List<string>();
            // Just add some junk to find errors in the user intergace
            auxList.Add("FirstAuxClass");
            // The loop runs i = 1 to 10, but i = 10 adds "LoadFromFile" instead, so the list is
            // FirstAuxClass, AuxClass-1 to AuxClass-9, LoadFromFile, LastAuxClass, which is 11
            // entries.
            for (int i = 1; i < 11; i++)
            {
                if (i != 10)
                {
                    auxList.Add("AuxClass-" + i);
                }
                else
                {
                    auxList.Add("LoadFromFile");
                }
            }
            auxList.Add("LastAuxClass");
            return auxList;
        }

        public LdapSchema GetLdapAttributes(IList<String> objectClasses, int timeout)
        {
            if (!_connected)
            {
                throw new LdapApiException("Not connected");
            }
            // Null or empty input returns null rather than an empty schema, so callers must handle
            // a null result.
            if (objectClasses == null || objectClasses.Count == 0)
            {
                return null;
            }
            // check if any of the object classes contain illegal characters. In such a case the 
            // real server threw an exception
            foreach (string s in objectClasses)
            {
                // Every entry is checked, not just the first; for example "Aux Class" throws
                // because of its space.
                if (s.IndexOfAny(new char[] { '|', ' ', '!', '@', '$' }) != -1)
                {
                    throw new LdapApiException("Illegal character in object class:" + s);
                }
            }

            //Don't use tools project LdapSchema here:
            LdapSchema fakeSchema = new LdapSchema();

            // Only the first entry picks the branch: ten underscores give an empty schema,
            // "LoadFromFile" reads the file, and anything else gives the built-in attribute set.
            if (objectClasses[0] == "__________")
            {
                return fakeSchema;
            }
            else if (objectClasses[0] != "LoadFromFile")
            {
                // Some rudimentary attributes that should map the imports
                fakeSchema.AddAttribute(new LdapAttribute("FirstName", LdapDatatype.String));
                fakeSchema.AddAttribute(new LdapAttribute("LastName", LdapDatatype.String));
                fakeSchema.AddAttribute(new LdapAttribute("Int1", LdapDatatype.Integer));
                fakeSchema.AddAttribute(new LdapAttribute("BirthDay", LdapDatatype.DateTime));
                fakeSchema.AddAttribute(new LdapAttribute("ExpirationDate", LdapDatatype.DateTime));
                fakeSchema.AddAttribute(new LdapAttribute("Noticed", LdapDatatype.Boolean));
                fakeSchema.AddAttribute(new LdapAttribute("BigBinary", LdapDatatype.Binary));
                fakeSchema.AddAttribute(new LdapAttribute("CardNumber", LdapDatatype.Integer));
                fakeSchema.AddAttribute(new LdapAttribute("ClearanceToAddList", LdapDatatype.String));
                fakeSchema.AddAttribute(new LdapAttribute("ClearanceToRemoveList", LdapDatatype.String));
                fakeSchema.AddAttribute(new LdapAttribute("FacilityCode", LdapDatatype.String));
                // Adds Text1 through Text5, all of type String.
                for (int i = 1; i < 6; i++)
                {
                    fakeSchema.AddAttribute(new LdapAttribute("Text" + i, LdapDatatype.String));
                }
                fakeSchema.AddAttribute(new LdapAttribute("ou", LdapDatatype.String));
                fakeSchema.AddAttribute(new LdapAttribute("st", LdapDatatype.String));
                fakeSchema.AddAttribute(new LdapAttribute("l", LdapDatatype.String));
                fakeSchema.AddAttribute(new LdapAttribute("street", LdapDatatype.String));
            }
            else
            {
                // Aux Class labled as "LoadFromFile"
                System.IO.StreamReader sr;
                try
                {
                    // The file is read as pairs of lines, a name and then a type code; reading
                    // stops at the end or at the first empty line, and a name without a following
                    // type is dropped.
                    sr = new System.IO.StreamReader(@"c:\attribute.txt");
                    while (!sr.EndOfStream)
                    {
                        string attribName = sr.ReadLine();
                        if (string.IsNullOrEmpty(attribName))
                            break;
                        string attribType = sr.ReadLine();
                        if (string.IsNullOrEmpty(attribType))
                            break;
                        LdapDatatype attribDatatype;
                        // Codes 1 to 5 map to String, Integer, Binary, DateTime and Boolean, and
                        // any other text maps to Unknown; for example the pair "Dept" and "1" adds
                        // Dept as a String.
                        if (attribType.CompareTo("1") == 0)
                            attribDatatype = LdapDatatype.String;
                        else if (attribType.CompareTo("2") == 0)
                            attribDatatype = LdapDatatype.Integer;
                        else if (attribType.CompareTo("3") == 0)
                            attribDatatype = LdapDatatype.Binary;
                        else if (attribType.CompareTo("4") == 0)
                            attribDatatype = LdapDatatype.DateTime;
                        else if (attribType.CompareTo("5") == 0)
                            attribDatatype = LdapDatatype.Boolean;
                        else
                            attribDatatype = LdapDatatype.Unknown;
                        fakeSchema.AddAttribute(new LdapAttribute(attribName, attribDatatype));
                    }
                    // Only a missing file is turned into LdapApiException; other I/O errors leave
                    // the method unchanged.
                    sr.Close();
                }
                catch (System.IO.FileNotFoundException e)
                {
                    // If no file existed
                    throw new LdapApiException(e.Message);
                }
            }
            // Retun the created intructure
            return fakeSchema;
        }

        /// <summary>
        /// Fake of the corresponding ldap GetRecords function
        /// </summary>
        /// <param name="maxRecs"></param>
        /// <param name="maxValues"></param>
        /// <param name="maxLength"></param>
        /// <param name="baseDN"></param>
        /// <param name="searchFilter"></param>
        /// <param name="attributesToRestrict"></param>
        /// <param name="timeout"></param>
        /// <param name="bSearchSubLevel"></param>
        /// <param name="searchFilterUsed"></param>
        /// <returns></returns>
        public RecordToTransfer[] GetTestRecords(int maxRecs, int maxValues, int maxLength, string baseDN, string searchFilter,
            LdapSchema attributesToRestrict, int timeout, bool bSearchSubLevel, out string searchFilterUsed)
        {
            if (!_connected)
            {
                throw new LdapApiException("Not connected");
            }
            // This check runs after the connection check and throws ArgumentException rather than
            // LdapApiException.
            if (baseDN == null || baseDN.Length == 0)
            {
                throw new ArgumentException("Base DN argument must be not null or empty");
            }
            string baseDNlexington = "CN=users, DC=Lexington";
            string baseDNboston = "CN=users, DC=Boston";
            // Ten records: indexes 0 to 4 sit under the first DN with lastLogon 1000 to 5000 and
            // names RecordNumber1 to 5, and indexes 5 to 9 sit under the second DN with lastLogon
            // i + 10001, giving 10006 to 10010, and names i + 6, giving RecordNumber11 to 15.
            RecordToTransfer[] outCollection = new RecordToTransfer[10];
            for (int i = 0; i < 5; i++)
            {
                outCollection[i] = new RecordToTransfer();
                outCollection[i].DistinguishedName = baseDNlexington;
                int lastLogon = (i + 1) * 1000;
                outCollection[i].AddField("lastLogon", lastLogon.ToString(CultureInfo.InvariantCulture));
                string dnstring = "RecordNumber" + (i + 1).ToString(CultureInfo.InvariantCulture);
                outCollection[i].AddField("name", dnstring);
                outCollection[i].AddField("objectClass", "top");
                outCollection[i].AddField("lastModified", "");
            }
            for (int i = 5; i < 10; i++)
            {
                outCollection[i] = new RecordToTransfer();
                outCollection[i].DistinguishedName = baseDNboston;
                int lastLogon = i + 10001;
                outCollection[i].AddField("lastLogon", lastLogon.ToString(CultureInfo.InvariantCulture));
                string dnstring = "RecordNumber" + (i + 6).ToString(CultureInfo.InvariantCulture);
                outCollection[i].AddField("name", dnstring);
                outCollection[i].AddField("objectClass", "top");
                outCollection[i].AddField("lastModified", "");
            }
            // A record is kept when its DN contains baseDN as a case-sensitive substring, or when
            // baseDN ends with the special domain suffix in any case, which keeps all ten. For
            // example "DC=Boston" keeps five, while "CN=users" keeps ten because both DNs contain
            // it. The record limits, the restricting schema, the timeout and the sub-level flag
            // are not read.
            List<RecordToTransfer> outList = new List<RecordToTransfer>();
            // instrument the test to only return the lexington stuff
            foreach (RecordToTransfer r in outCollection)
            {
                // hack, if the basedn is "CN=users, DC=Vpcdomain,DC=local", return all records
                if (r.DistinguishedName.Contains(baseDN) || baseDN.ToLower(CultureInfo.InvariantCulture).EndsWith("dc=vpcdomain,dc=local"))
                {
                    outList.Add(r);
                }
            }
            // Copies the filtered list into an array of exactly its size, in the same order.
            RecordToTransfer[] outArray = new RecordToTransfer[outList.Count];
            int j = 0;
            foreach (RecordToTransfer r in outList)
            {
                outArray.SetValue(r, j++);
            }
            // Echoes the caller's filter with a fixed suffix; a null filter yields only the
            // suffix, since concatenation treats null as empty.
            searchFilterUsed = searchFilter + " (LDAP Server may return extra stuff here)";
            return (outArray);
        }

        /// <summary>
        /// Never throws, even when not connected, so repeated calls are harmless and the next
        /// Connect succeeds.
        /// </summary>
        public void Disconnect()
        {
            // Just pretend to disconnect all is a dream
            _connected = false;
        }
        #endregion
    }
}
