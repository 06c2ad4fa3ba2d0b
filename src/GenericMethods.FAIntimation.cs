/*
 * Reads processed CCL request/response records from the web-admin database through a stored
 * procedure. It flattens each stored response into one display row per client entry, in a
 * DataTable with ten fixed text columns. How a response is read depends on the row's sCCLType:
 * NSCCL and GLOBECCL hold JSON arrays under data.inquiryResponse or data.allocationRequest, ICCL
 * holds '^'-separated records of comma-separated fields, and MCXCCL holds a JSON array under
 * enquiryresponse. NSCCL-style error codes become text through a lookup dictionary kept in the
 * HTTP cache under "CCLErrorCodes". The rows may then be narrowed by client id and segment, and
 * the outcome returns in a GenericResponse with a status flag and messages.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.SqlServer.Server;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Web;

namespace LORVETRO.GenericBL
{
    public static partial class GenericMethods
    {
        
        /// <summary>
        /// Method to get CCL request details from webadmin db.
        /// </summary>
        public static GenericResponse GetFAIntimationProcessedDetails(string strCCLId, string strCCLReqType, string stringReqId,
            string FromDate, string ToDate, bool bShowAll, string strUserId, string strSegment)
        {
            // Messages is created up front so that every failure branch below can add to it
            // without a null check.
            GenericResponse objResult = new GenericResponse();
            objResult.Messages = new List<string>();
            DataTable dtResult = null;
            DataSet dsResult = null;
            JArray jsonArray = null;
            string strRecords = "";
            string strErrorCode = "";
            string recordString = "";
            string[] rows;
            // The database object is created outside the try, so a failure to create it reaches
            // the caller instead of becoming an error response.
            Database objDataBase = DatabaseFactory.CreateDatabase(GenericConfigManager.WEBADMIN_CONN_STRING, true);
            try
            {
                // Both dates equal to "-1" mean no date range: nulls go in for the dates and the
                // last argument is forced to 1, whatever bShowAll is. If only one date is "-1",
                // the else branch passes "-1" on as a real value.
                if (FromDate == "-1" && ToDate == "-1")
                {
                    // Enterprise Library matches these values to the procedure's parameters by
                    // position, so the array order must follow the procedure's declared parameter
                    // order.
                    DbCommand dbCmd = objDataBase.GetStoredProcCommand("stp_WAGetCCLReqResDetails", new object[] { strCCLReqType, strCCLId
                               ,stringReqId, null, null, 1});
                    // The timeout is 180 seconds, much longer than the default, to allow for wide
                    // date ranges.
                    dbCmd.CommandTimeout = 180;
                    dsResult = objDataBase.ExecuteDataSet(dbCmd);
                }
                else
                {
                    DbCommand dbCmd = objDataBase.GetStoredProcCommand("stp_WAGetCCLReqResDetails", new object[] { strCCLReqType, strCCLId
                               ,stringReqId, FromDate, ToDate, (bShowAll == true ? 1 : 0)});
                    dbCmd.CommandTimeout = 180;
                    dsResult = objDataBase.ExecuteDataSet(dbCmd);
                }
                // Only the first result table is read. A dataset with no tables throws here and
                // ends in the outer catch as a database error.
                if (dsResult.Tables[0].Rows.Count > 0)
                {
                    // A cache miss leaves this null. It is dereferenced only when an
                    // NSCCL/GLOBECCL item has a non-blank errCd.
                    Dictionary<string, Dictionary<string, string>> dCCLErrorCodes = (Dictionary<string, Dictionary<string, string>>)
                            HttpContext.Current.Cache["CCLErrorCodes"];
                    // The columns are added untyped, so they default to string. The Field<string>
                    // filters further down rely on that.
                    dtResult = new DataTable();
                    dtResult.Columns.Add("CCL Request Type");
                    dtResult.Columns.Add("CCL Id");
                    dtResult.Columns.Add("Request Id");
                    dtResult.Columns.Add("Client Id");
                    dtResult.Columns.Add("Amount");
                    dtResult.Columns.Add("Segment");
                    dtResult.Columns.Add("A/C Type");
                    dtResult.Columns.Add("Action");
                    dtResult.Columns.Add("Message");
                    dtResult.Columns.Add("Date");
                    try
                    {
                        // Each source row can add zero or more display rows. A failure inside one
                        // source row is logged by the inner catch and the loop moves on to the
                        // next source row.
                        for (int iCount = 0; iCount < dsResult.Tables[0].Rows.Count; iCount++)
                        {
                            try
                            {
                                // The response is parsed dynamically, so member lookups such as
                                // stuff.data yield null for missing JSON properties instead of
                                // throwing.
                                dynamic stuff = JsonConvert.DeserializeObject(Convert.ToString(dsResult.Tables[0].Rows[iCount]["sResponse"]));
                                if (Convert.ToString(dsResult.Tables[0].Rows[iCount]["sCCLType"]) == "NSCCL" ||
                                    Convert.ToString(dsResult.Tables[0].Rows[iCount]["sCCLType"]) == "GLOBECCL")
                                {
                                    // inquiryResponse takes precedence. allocationRequest is read
                                    // only when no inquiryResponse is present, and its rows never
                                    // carry an error message.
                                    if ((stuff != null) && (stuff.data != null) && (stuff.data.inquiryResponse != null))
                                    {
                                        jsonArray = JArray.Parse(stuff.data.inquiryResponse.ToString());
                                        for (int index = 0; index < jsonArray.Count; index++)
                                        {
                                            // strRecords is shared across iterations, so it is
                                            // cleared for each item before the error text is
                                            // worked out.
                                            strRecords = "";
                                            strErrorCode = Convert.ToString(jsonArray[index]["errCd"]);

                                            // The code is translated only when both halves'
                                            // dictionaries are present; otherwise the raw code is
                                            // shown.
                                            if (!string.IsNullOrWhiteSpace(strErrorCode) && dCCLErrorCodes.ContainsKey("NSCCL_FI")
                                                && dCCLErrorCodes.ContainsKey("NSCCL_VC"))
                                            {
                                                // The first four characters and the rest are looked
                                                // up separately. For "ABCD12", "ABCD" is looked up
                                                // in NSCCL_FI and "12" in NSCCL_VC, giving "<FI
                                                // text> - <VC text>". A code shorter than four
                                                // characters throws, so that source row stops here.
                                                string strNSCCLFirstHalf = strErrorCode.Substring(0, 4);
                                                string strNSCCLSecondHalf = strErrorCode.Substring(4);
                                                if (dCCLErrorCodes["NSCCL_FI"].ContainsKey(strNSCCLFirstHalf) && dCCLErrorCodes["NSCCL_VC"].ContainsKey(strNSCCLSecondHalf))
                                                {
                                                    strRecords = dCCLErrorCodes["NSCCL_FI"][strNSCCLFirstHalf] + " - " + dCCLErrorCodes["NSCCL_VC"][strNSCCLSecondHalf];
                                                }
                                            }
                                            // Any miss in either half falls back to the
                                            // untranslated errCd.
                                            if (string.IsNullOrWhiteSpace(strRecords))
                                            {
                                                strRecords = Convert.ToString(jsonArray[index]["errCd"]);
                                            }
                                            // Missing JSON properties become empty strings. A
                                            // segment of "CO" in any case is shown as "COM", and
                                            // an accType other than "C" (case-insensitive), even
                                            // when empty, is shown as "Pro".
                                            dtResult.Rows.Add(Convert.ToString(dsResult.Tables[0].Rows[iCount]["sCCLType"]), Convert.ToString(dsResult.Tables[0].Rows[iCount]["sCCLId"]),
                                    Convert.ToString(dsResult.Tables[0].Rows[iCount]["sTxnRefId"]), Convert.ToString(jsonArray[index]["cliCode"]),
                                    Convert.ToString(jsonArray[index]["amt"]), (Convert.ToString(jsonArray[index]["segment"]).ToUpper() == "CO" ? "COM" : Convert.ToString(jsonArray[index]["segment"])), (Convert.ToString(jsonArray[index]["accType"]).ToUpper() == "C" ? "Client" : "Pro")
                                    , Convert.ToString(jsonArray[index]["action"]).ToUpper(), strRecords, Convert.ToString(dsResult.Tables[0].Rows[iCount]["dDateTime"]));
                                        }
                                    }
                                    else if ((stuff != null) && (stuff.data != null) && (stuff.data.allocationRequest != null))
                                    {
                                        // Same mapping as the inquiry branch, but the Message
                                        // column is always empty.
                                        jsonArray = JArray.Parse(stuff.data.allocationRequest.ToString());
                                        for (int index = 0; index < jsonArray.Count; index++)
                                        {
                                            dtResult.Rows.Add(Convert.ToString(dsResult.Tables[0].Rows[iCount]["sCCLType"]), Convert.ToString(dsResult.Tables[0].Rows[iCount]["sCCLId"]),
                                    Convert.ToString(dsResult.Tables[0].Rows[iCount]["sTxnRefId"]), Convert.ToString(jsonArray[index]["cliCode"]),
                                    Convert.ToString(jsonArray[index]["amt"]), (Convert.ToString(jsonArray[index]["segment"]).ToUpper() == "CO" ? "COM" : Convert.ToString(jsonArray[index]["segment"])), (Convert.ToString(jsonArray[index]["accType"]).ToUpper() == "C" ? "Client" : "Pro")
                                    , Convert.ToString(jsonArray[index]["action"]).ToUpper(), "", Convert.ToString(dsResult.Tables[0].Rows[iCount]["dDateTime"]));
                                        }
                                    }
                                }
                                else if (Convert.ToString(dsResult.Tables[0].Rows[iCount]["sCCLType"]) == "ICCL")
                                {
                                    // For ICCL, data is treated as flat text, not JSON structure.
                                    if (stuff != null && stuff.data != null)
                                    {
                                        recordString = Convert.ToString(stuff.data);
                                        // Without a '^' the whole text is a single record. The
                                        // split path would give the same result, since Split on an
                                        // absent separator returns the whole string.
                                        if (recordString.Contains("^"))
                                        {
                                            rows = recordString.Split('^');
                                        }
                                        else
                                        {
                                            rows = new string[1];
                                            rows[0] = recordString;
                                        }
                                        for (int index = 0; index < rows.Length; index++)
                                        {
                                            strRecords = "";
                                            // Fields are taken by position: 2 segment, 6 client
                                            // id, 7 account type, 8 amount, 15 action, 19 message.
                                            // A record with fewer than 16 fields throws on access
                                            // and the rest of that source row is skipped.
                                            string[] strTemp = rows[index].Split(',');
                                            // The message field is optional, so records with 16 to
                                            // 19 fields are still added with an empty message.
                                            if (strTemp.Length > 19 && strTemp[19] != null)
                                            {
                                                strRecords = Convert.ToString(strTemp[19]);
                                            }
                                            // Unlike the JSON branches, the ICCL segment is not
                                            // mapped to "COM" and the action is not upper-cased.
                                            dtResult.Rows.Add(Convert.ToString(dsResult.Tables[0].Rows[iCount]["sCCLType"]), Convert.ToString(dsResult.Tables[0].Rows[iCount]["sCCLId"]),
                                    Convert.ToString(dsResult.Tables[0].Rows[iCount]["sTxnRefId"]), Convert.ToString(strTemp[6]),
                                    Convert.ToString(strTemp[8]), Convert.ToString(strTemp[2]), (Convert.ToString(strTemp[7]).ToUpper() == "C" ? "Client" : "Pro")
                                    , Convert.ToString(strTemp[15]), strRecords, Convert.ToString(dsResult.Tables[0].Rows[iCount]["dDateTime"]));
                                        }
                                    }
                                }
                                else if (Convert.ToString(dsResult.Tables[0].Rows[iCount]["sCCLType"]) == "MCXCCL")
                                {
                                    // The MCXCCL property is read at the top level with a
                                    // lowercase name, not under data.
                                    if (stuff != null && stuff.enquiryresponse != null)
                                    {
                                        jsonArray = JArray.Parse(stuff.enquiryresponse.ToString());
                                        for (int index = 0; index < jsonArray.Count; index++)
                                        {
                                            // Null entries in the array are skipped. Error codes
                                            // are not translated for MCXCCL, so the message is
                                            // always empty.
                                            if (jsonArray[index] != null)
                                            {
                                                dtResult.Rows.Add(Convert.ToString(dsResult.Tables[0].Rows[iCount]["sCCLType"]), Convert.ToString(dsResult.Tables[0].Rows[iCount]["sCCLId"]),
                                                Convert.ToString(dsResult.Tables[0].Rows[iCount]["sTxnRefId"]), Convert.ToString(jsonArray[index]["cliCode"]),
                                                Convert.ToString(jsonArray[index]["amt"]), (Convert.ToString(jsonArray[index]["segment"]).ToUpper() == "CO" ? "COM" : Convert.ToString(jsonArray[index]["segment"])), (Convert.ToString(jsonArray[index]["accType"]).ToUpper() == "C" ? "Client" : "Pro")
                                                , Convert.ToString(jsonArray[index]["action"]).ToUpper(), "", Convert.ToString(dsResult.Tables[0].Rows[iCount]["dDateTime"]));
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Rows already added from this source row stay in the table; only
                                // that row's remaining items are lost.
                                ErrorLog.WriteLog("CommonMethod.cs", "GetFAIntimationProcessedDetails", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
                            }
                        }
                        // Filters compare exact, case-sensitive strings against the displayed
                        // values. Because "CO" was rewritten, a segment filter of "CO" does not
                        // match those rows, but "COM" does.
                        if (!string.IsNullOrWhiteSpace(strUserId) && !string.IsNullOrWhiteSpace(strSegment))
                        {
                            // The check comes before CopyToDataTable, which throws on an empty
                            // sequence. No match becomes a null table, reported below as no
                            // records.
                            if (dtResult.AsEnumerable().Where(r => r.Field<string>("Client Id") == strUserId
                                                   && r.Field<string>("Segment") == strSegment).Count() > 0)
                            {
                                dtResult = dtResult.AsEnumerable().Where(r => r.Field<string>("Client Id") == strUserId
                                                   && r.Field<string>("Segment") == strSegment).CopyToDataTable();
                            }
                            else
                            {
                                dtResult = null;
                            }
                        }
                        else if (!string.IsNullOrWhiteSpace(strUserId))
                        {
                            // Client-only filter, with the same empty-match rule as above.
                            if (dtResult.AsEnumerable().Where(r => r.Field<string>("Client Id") == strUserId).Count() > 0)
                            {
                                dtResult = dtResult.AsEnumerable().Where(r => r.Field<string>("Client Id") == strUserId).CopyToDataTable();
                            }
                            else
                            {
                                dtResult = null;
                            }
                        }
                        else if (!string.IsNullOrWhiteSpace(strSegment))
                        {
                            // Segment-only filter, with the same empty-match rule as above.
                            if (dtResult.AsEnumerable().Where(r => r.Field<string>("Segment") == strSegment).Count() > 0)
                            {
                                dtResult = dtResult.AsEnumerable().Where(r => r.Field<string>("Segment") == strSegment).CopyToDataTable();
                            }
                            else
                            {
                                dtResult = null;
                            }
                        }
                        // With no filters, a table that got no rows because every response failed
                        // or was empty still counts as success with zero rows.
                        if (dtResult != null)
                        {
                            objResult.ResponseObject = dtResult;
                            objResult.ResponseStatus = true;
                        }
                        else
                        {
                            // The status is false and the message is set when a filter removed
                            // every row.
                            objResult.ResponseObject = null;
                            objResult.ResponseStatus = false;
                            objResult.Messages.Add("No Records found!");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Reached only for errors outside the per-row handling, such as a failing
                        // filter query. Any partial table is discarded.
                        objResult.ResponseObject = null;
                        objResult.ResponseStatus = false;
                        objResult.Messages.Add("Error occured while processing records");
                        ErrorLog.WriteLog("CommonMethod.cs", "GetFAIntimationProcessedDetails", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
                    }
                }
                else
                {
                    // The procedure returned no rows at all, so no parsing is attempted.
                    objResult.ResponseObject = null;
                    objResult.ResponseStatus = false;
                    objResult.Messages.Add("No Records found!");
                }
            }
            catch (Exception ex)
            {
                // Covers command creation, execution and missing tables. The result carries no
                // data, only a generic message.
                ErrorLog.WriteLog("CommonMethod.cs", "GetFAIntimationProcessedDetails", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
                objResult.ResponseObject = null;
                objResult.ResponseStatus = false;
                objResult.Messages.Add("Error occurred while fetching records from database.");
            }
            // The response is always returned, never thrown, except when creating the database
            // object fails before the try.
            return objResult;
        }
    }
}
