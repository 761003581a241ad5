using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows;

namespace UtilityLibrary
{
    public class SearchResult
    {
        const string backwardsCompatibleTraceMessage =
            "<TORLEVO_T>\r\n" +
            "\t<TORLEVO_D>{0}</TORLEVO_D>\r\n" +
            "\t<TORLEVO_C>{1}</TORLEVO_C>\r\n" +
            "\t<TORLEVO_S>{2}</TORLEVO_S>\r\n" +
            "\t<TORLEVO_M>{3}</TORLEVO_M>\r\n" +
            "</TORLEVO_T>";

        #region Properties

        public IList<string> Result
        {
            get; set;
        }

        public string OriginalXMLLine
        {
            get
            {
                return ToString();
            }
        }

        public string FileName
        {
            get; set;
        }

        public DateTime DateTime
        {
            get; set;
        }

        public  const string DateTimeFormat = @"M/d/y h:m:s.ffffff tt";
        public string FormattedDateTime
        {
            get
            {
                return DateTime.ToString(DateTimeFormat); 
            }
        }

        public string Component
        {
            get; set;
        }

        public string Scope
        {
            get; set;
        }

        public string Message
        {
            get; set;
        }

        public string Error
        {
            get { return ErrorList.LastKnownError(FileName); }
        }

        public int ID
        {
            get; set;
        }

        public Visibility ScopeVisible
        {
            get {
                if (!string.IsNullOrEmpty(Scope))
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        public Visibility ComponentVisible
        {
            get
            {
                if (!string.IsNullOrEmpty(Component))
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        #endregion

        #region Constructors

        public SearchResult()
        {
            Result = new List<string>();
            ID = Guid.NewGuid().GetHashCode();
        }

        #endregion

        #region Methods

        public bool IsMatch(string fs)
        {
            if (!string.IsNullOrEmpty(fs)
                && ((FileName.IndexOf(fs) != -1)
                || (Component.IndexOf(fs) != -1)
                || (Message.IndexOf(fs) != -1)))
            {
                return true;
            }
            return false;
        }

        public bool IsMatch(Regex re)
        {
           if(re != null)
           {
                if (FileName != null && re.IsMatch(FileName))
                {
                    return true;
                }
                else if (Component != null && re.IsMatch(Component))
                {
                    return true;
                }
                else if (Message != null && re.IsMatch(Message))
                {
                    return true;
                }
            }
            return false;
        }

        public override string ToString()
        {
            return String.Format(backwardsCompatibleTraceMessage
                , FormattedDateTime
                , Component
                , Scope
                , Message);
        }

        #endregion

        #region Private Methods

        private bool IsResultMatch(string fs)
        {
            foreach (var item in Result)
            {
                if (item.IndexOf(fs) != -1)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion
    }
}
