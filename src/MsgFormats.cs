/*
 * Builds pipe-delimited event strings for mutual-fund order notifications. Every method starts
 * with the same four fields (category, user id, group id, transaction type), then appends a layout
 * of its own. Values are appended as given without escaping, so a '|' inside any argument adds an
 * extra field when the result is split. Null arguments become empty fields.
 */
using System.Linq;
using System.Text;

namespace LORVETRO.GenericBL
{
    public class MsgFormats
    {
        /// <summary>
        /// Eleven fields: the four common ones, then scheme, amount, date, target scheme, folio,
        /// AMC and sub-type. When strSubTransType is left at its default the string still ends with
        /// "|", so the field count stays at eleven.
        /// </summary>
        public string PlacedMsgFormat(string strMsgCat, string strUserId, string strGroupId, string strTransactionType, string strSchemeName, string strAmount, string strDate, string strTargetSchemeName, string strFolioNo, string strAMCName, string strSubTransType = "")
        {
            StringBuilder sbMailMsg = new StringBuilder();
            sbMailMsg.Append(strMsgCat + "|" + strUserId + "|" + strGroupId + "|" + strTransactionType + "|");
            sbMailMsg.Append(strSchemeName + "|" + strAmount + "|" + strDate + "|" + strTargetSchemeName);
            sbMailMsg.Append("|" + strFolioNo + "|" + strAMCName + "|" + strSubTransType);
            return (sbMailMsg.ToString());
        }

        /// <summary>
        /// Eight fields, matching the first eight of the placed layout, without folio, AMC or
        /// sub-type.
        /// </summary>
        public string ExportMsgFormat(string strMsgCat, string strUserId, string strGroupId, string strTransactionType, string strSchemeName, string strAmount, string strDate, string strTargetSchemeName)
        {
            StringBuilder sbMailMsg = new StringBuilder();
            sbMailMsg.Append(strMsgCat + "|" + strUserId + "|" + strGroupId + "|" + strTransactionType + "|");
            sbMailMsg.Append(strSchemeName + "|" + strAmount + "|" + strDate + "|" + strTargetSchemeName);
            return (sbMailMsg.ToString());
        }

        /// <summary>
        /// Same first ten fields as the placed layout; the eleventh holds the NAV instead of a
        /// sub-type.
        /// </summary>
        public string ConfirmedMsgFormat(string strMsgCat, string strUserId, string strGroupId, string strTransactionType, string strSchemeName, string strAmount, string strDate, string strTargetSchemeName, string strFolioNo, string strAMCName, string strNAV)
        {
            StringBuilder sbMailMsg = new StringBuilder();
            sbMailMsg.Append(strMsgCat + "|" + strUserId + "|" + strGroupId + "|" + strTransactionType + "|");
            sbMailMsg.Append(strSchemeName + "|" + strAmount + "|" + strDate + "|" + strTargetSchemeName);
            sbMailMsg.Append("|" + strFolioNo + "|" + strAMCName + "|" + strNAV);
            return (sbMailMsg.ToString());
        }


        /// <summary>
        /// Nine fields with no date or target scheme. Folio therefore sits at position seven here,
        /// not nine as in the placed layout, so parsers need a position map for each format.
        /// </summary>
        public string RejectedMsgFormat(string strMsgCat, string strUserId, string strGroupId, string strTransactionType, string strSchemeName, string strAmount,  string strFolioNo, string strAMCName, string strReason)
        {
            StringBuilder sbMailMsg = new StringBuilder();
            sbMailMsg.Append(strMsgCat + "|" + strUserId + "|" + strGroupId + "|" + strTransactionType + "|");
            sbMailMsg.Append(strSchemeName + "|" + strAmount);
            sbMailMsg.Append("|" + strFolioNo + "|" + strAMCName + "|" + strReason);
            return (sbMailMsg.ToString());
        }

        /// <summary>
        /// Six fields: the four common ones, then scheme and date. This is the same layout as
        /// AdvanceSIPMsgFormat, so only category or transaction type tells them apart.
        /// </summary>
        public string StoppedMsgFormat(string strMsgCat, string strUserId, string strGroupId, string strTransactionType, string strSchemeName, string strDate)
        {
            StringBuilder sbMailMsg = new StringBuilder();
            sbMailMsg.Append(strMsgCat + "|" + strUserId + "|" + strGroupId + "|" + strTransactionType + "|");
            sbMailMsg.Append(strSchemeName + "|" + strDate);
            return (sbMailMsg.ToString());
        }

        /// <summary>
        /// Eight fields; InstallmentId is appended as its decimal text, for example 42 becomes
        /// "42".
        /// </summary>
        public string InstallmentCancelledMsgFormat(string strMsgCat, string strUserId, string strGroupId, string strTransactionType, string strSchemeName, string strAmount, string strDate, int InstallmentId)
        {
            StringBuilder sbMailMsg = new StringBuilder();
            sbMailMsg.Append(strMsgCat + "|" + strUserId + "|" + strGroupId + "|" + strTransactionType + "|");
            sbMailMsg.Append(strSchemeName + "|" + strAmount + "|" + strDate + "|" + InstallmentId);
            return (sbMailMsg.ToString());
        }

        /// <summary>
        /// Eight fields: the source scheme, the previous and new target schemes, then the date.
        /// </summary>
        public string TargetSchemeModifyMsgFormat(string strMsgCat, string strUserId, string strGroupId, string strTransactionType, string strSourceScheme, string strOldInSchemeName, string strNewInSchemeName, string strDate)
        {
            StringBuilder sbMailMsg = new StringBuilder();
            sbMailMsg.Append(strMsgCat + "|" + strUserId + "|" + strGroupId + "|" + strTransactionType + "|");
            sbMailMsg.Append(strSourceScheme + "|" + strOldInSchemeName + "|" + strNewInSchemeName + "|" + strDate);
            return (sbMailMsg.ToString());
        }

        /// <summary>
        /// Eleven fields, with old and new amounts and units side by side. An omitted sub-type
        /// still leaves a trailing "|".
        /// </summary>
        public string ModifyOrderMsgFormat(string strMsgCat, string strUserId, string strGroupId, string strTransactionType, string strSchemeName, string strOldAmount, string strNewAmount, string strOldunits, string strNewunits, string strDate, string strSubTranType = "")
        {
            StringBuilder sbMailMsg = new StringBuilder();

            sbMailMsg.Append(strMsgCat + "|" + strUserId + "|" + strGroupId + "|" + strTransactionType + "|");
            sbMailMsg.Append(strSchemeName + "|" + strOldAmount + "|" + strNewAmount + "|" + strOldunits + "|" + strNewunits + "|" + strDate + "|" + strSubTranType);
            return (sbMailMsg.ToString());
        }

        /// <summary>
        /// Eight fields: scheme, amount, units and date follow the common four.
        /// </summary>
        public string CancelMsgFormat(string strMsgCat, string strUserId, string strGroupId, string strTransactionType, string strSchemeName, string strAmount, string strUnits, string strDate)
        {
            StringBuilder sbMailMsg = new StringBuilder();
            sbMailMsg.Append(strMsgCat + "|" + strUserId + "|" + strGroupId + "|" + strTransactionType + "|");
            sbMailMsg.Append(strSchemeName + "|" + strAmount);
            sbMailMsg.Append("|" + strUnits + "|" + strDate);
            return (sbMailMsg.ToString());
        }

        /// <summary>
        /// Layout identical to StoppedMsgFormat: the common four fields, scheme and date.
        /// </summary>
        public string AdvanceSIPMsgFormat(string strMsgCat, string strUserId, string strGroupId, string strTransactionType, string strSchemeName, string strDate)
        {
            StringBuilder sbMailMsg = new StringBuilder();
            sbMailMsg.Append(strMsgCat + "|" + strUserId + "|" + strGroupId + "|" + strTransactionType + "|");
            sbMailMsg.Append(strSchemeName + "|" + strDate);
            return (sbMailMsg.ToString());
        }

        /// <summary>
        /// Eleven fields: the trigger value, processed value and index name sit between units and
        /// date.
        /// </summary>
        public string TriggerMsgFormat(string strMsgCat, string strUserId, string strGroupId, string strTransactionType, string strSchemeName, string strAmount, string strUnits, string strTriggerVal, string strProcessedVal, string strIndexName, string strDate)
        {
            StringBuilder sbMailMsg = new StringBuilder();
            sbMailMsg.Append(strMsgCat + "|" + strUserId + "|" + strGroupId + "|" + strTransactionType + "|");
            sbMailMsg.Append(strSchemeName + "|" + strAmount + "|" + strUnits + "|" + strTriggerVal + "|" + strProcessedVal + "|" + strIndexName + "|" + strDate);
            return (sbMailMsg.ToString());
        }
    }
}
