using System;
using System.Collections.Generic;
using System.Data;

namespace LORVETRO.GenericBL
{
    /// <summary>
    /// Outcome of one operation: a status flag, a code, messages, an optional DataSet or object
    /// payload, and record counts for batch work.
    /// </summary>
    public class GenericResponse
    {
        #region "----Members----"
        private int intResponseCode;
        private List<string> lstMsgs;
        private DataSet dsResponse;
        private bool bResponseStatus;
        private string strResponse;
        private object objResponse;
        private int intTotalRecords;
        private int intSuccessRecords;
        private int intFailedRecords;
        #endregion

        #region "----Constructor----"

        /// <summary>
        /// Response constructor initializes the response with Success status as true
        /// </summary>
        public GenericResponse()
        {
            // Status starts as true, so a response that is never marked failed reports success.
            bResponseStatus = true;
            lstMsgs = new List<string>();
        }
        #endregion

        #region "----Properties----"

        /// <summary>
        /// Response Object
        /// </summary>
        public object ResponseObject
        {
            get { return objResponse; }
            set { objResponse = value; }
        }

        /// <summary>
        /// Response Code
        /// </summary>
        public int ResponseCode
        {
            get { return intResponseCode; }
            set { intResponseCode = value; }
        }

        /// <summary>
        /// Messages list
        /// </summary>
        public List<string> Messages
        {
            // Returns the stored list itself, so changes made through it show up in this response.
            get { return lstMsgs; }
            set { lstMsgs = value; }
        }

        /// <summary>
        /// Dataset in response
        /// </summary>
        public DataSet ResponseDataset
        {
            get { return dsResponse; }
            set { dsResponse = value; }
        }

        /// <summary>
        /// Response Status
        /// </summary>
        public bool ResponseStatus
        {
            get { return bResponseStatus; }
            set { bResponseStatus = value; }
        }

        /// <summary>
        /// Response String
        /// </summary>
        public string ResponseString
        {
            get { return strResponse; }
            set { strResponse = value; }
        }

        /// <summary>
        /// Total records.
        /// </summary>
        public int TotalRecords
        {
            // The three counts are set independently; nothing here keeps TotalRecords equal to
            // SucessRecords plus FailedRecords.
            get { return intTotalRecords; }
            set { intTotalRecords = value; }
        }

        /// <summary>
        /// Success records.
        /// </summary>
        public int SucessRecords
        {
            get { return intSuccessRecords; }
            set { intSuccessRecords = value; }
        }

        /// <summary>
        /// Failed records.
        /// </summary>
        public int FailedRecords
        {
            get { return intFailedRecords; }
            set { intFailedRecords = value; }
        }
        #endregion

        #region "-----Member functions-----"

        /// <summary>
        /// Function to add messages in a response
        /// </summary>
        /// <param name="lstMessages">List of messages</param>
        public void AddMessages(List<string> lstMessages)
        {
            // A null or empty list is ignored; otherwise each message is appended in order, with
            // duplicates kept.
            if (lstMessages != null && lstMessages.Count > 0)
            {
                foreach (string sMessage in lstMessages)
                {
                    // Appends to whatever list Messages currently holds, so that list must not be
                    // null here.
                    this.lstMsgs.Add(sMessage);
                }
            }
        }
        #endregion
    }
}
