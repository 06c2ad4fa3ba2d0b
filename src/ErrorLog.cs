/*
 * Sends error and informational messages to the log4net loggers "File", "DBLog" and "EmailLog",
 * and appends upload logs directly to text files. The WriteLog overloads read string flags from
 * config classes and pick the DB or file writer. They take the application name from ex.Source and
 * pass an empty server name. The DB writers hand page, application, function and server to log4net
 * as thread properties, so those values travel with the logging event instead of inside the
 * message text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using log4net;

namespace LORVETRO.GenericBL
{
    public class ErrorLog
    {
        /// <summary>
        /// Runs before the first use of any member, so log4net is configured from the application's
        /// configuration file before any logger is fetched.
        /// </summary>
        static ErrorLog()
        {
            log4net.Config.XmlConfigurator.Configure();
        }

        /// <summary>
        /// ex.ToString() already holds the type, message and stack trace, so the flag only appends
        /// ex.StackTrace again as its own section. A null ex throws, and the catch passes every
        /// exception on to the caller unchanged.
        /// </summary>
        public static void WriteLogIntoFile(string strAppName, string strPageName, string strFunctionName, Boolean bIncludeStackTrace, Exception ex)
        {
            try
            {
                ILog log = LogManager.GetLogger("File");
                
                if (bIncludeStackTrace)
                {
                    log.Info("\r\n");
                    log.Error("APPLICATION NAME :- " + strAppName + "\r\n PAGE NAME :- " + strPageName + "\r\n FUNCTION NAME :- " + strFunctionName + "\r\n ERROR MESSAGE :- \r\n" + ex.ToString() + "\r\n Stack Trace :- \r\n" + ex.StackTrace);
                    log.Info("\r\n");
                }
                else
                {
                    log.Info("\r\n");
                    log.Error("APPLICATION NAME :- " + strAppName + "\r\n PAGE NAME :- " + strPageName + "\r\n FUNCTION NAME :- " + strFunctionName + "\r\n ERROR MESSAGE :- \r\n" + ex.ToString());
                    log.Info("\r\n");
                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Logs a plain message rather than an exception, but still at Error level.
        /// </summary>
        public static void WriteInfoIntoFile(string strPageName, string strFunctionName, string strErrorMessage)
        {
            ILog log = LogManager.GetLogger("File");
            log.Info("\r\n");
            log.Error("PAGE NAME :- " + strPageName + "\r\n FUNCTION NAME :- " + strFunctionName + "\r\n ERROR MESSAGE :- " + strErrorMessage);
            log.Info("\r\n");
        }
        /// <summary>
        /// The message is first logged through the three-argument WriteLog, which has its own REST
        /// logging gate. It then goes to "EmailLog" only when SMTP_MAIL_FLAG is exactly "ON", and
        /// that entry carries only the message text, without the page or function.
        /// </summary>
        public static void SendMail(string strPageName, string strFunctionName, string strErrorMessage)
        {
            WriteLog(strPageName, strFunctionName, strErrorMessage);
            if (ConfigParams.SMTP_MAIL_FLAG == "ON")
            {
                ILog log = LogManager.GetLogger("EmailLog");
                log.Error(strErrorMessage);
            }
        }
        public static void WriteLogIntoDB(string strAppName, string strPageName, string strFuncName, Boolean bIncludeStackTrace, Exception ex, string strServerName)
        {
            ILog log = LogManager.GetLogger("DBLog");
           
            // ThreadContext properties stay set on this thread after the call, so later log events
            // on the same thread carry these values until something overwrites them.
            log4net.ThreadContext.Properties["PageName"] = strPageName;
            log4net.ThreadContext.Properties["ApplicationName"] = strAppName;
            log4net.ThreadContext.Properties["FunctionName"] = strFuncName;
            log4net.ThreadContext.Properties["ServerIP"] = strServerName;
            
            // With the flag, the exception object goes to log4net so its details can be rendered.
            // Without it, only ex.Message is stored.
            if (bIncludeStackTrace)
            {
                log.Error(ex.Message, ex);
            }
            else
            {
                log.Error(ex.Message);
            }
        }
        public static void WriteInfoIntoDB(string strPageName, string strFunctionName, string strErrorMessage, string strServerName)
        {
            ILog log = LogManager.GetLogger("DBLog");

            log4net.ThreadContext.Properties["PageName"] = strPageName;
            // The fixed "Info" application name separates these rows from exception rows, which
            // carry ex.Source.
            log4net.ThreadContext.Properties["ApplicationName"] = "Info";
            log4net.ThreadContext.Properties["FunctionName"] = strFunctionName;
            log4net.ThreadContext.Properties["ServerIP"] = strServerName;
            
            log.Error( strErrorMessage);
        }
        /// <summary>
        /// The comparison with "ON" is case-sensitive, so any other value, including "on", falls
        /// back to the file writer.
        /// </summary>
        public static void WriteLog(string strPageName,string strFunctionName,Boolean bIncludeStackTrace,Exception ex)
        {
            if (GenericConfigManager.LOG_THROUGH_DB == "ON")
            {
                WriteLogIntoDB(ex.Source, strPageName, strFunctionName, bIncludeStackTrace, ex, "");
            }
            else
            {
                WriteLogIntoFile(ex.Source, strPageName, strFunctionName, bIncludeStackTrace, ex);
            }
        }
        /// <summary>
        /// Does nothing unless NETNETADMIN_REST_API_LOGGING is "ON"; only then does LOG_THROUGH_DB
        /// choose between the DB and file info writers.
        /// </summary>
        public static void WriteLog(string strPageName, string strFunctionName, string strErrorMessage)
        {
            if (ConfigManager.NETNETADMIN_REST_API_LOGGING == "ON")
            {
                if (GenericConfigManager.LOG_THROUGH_DB == "ON")
                {
                    WriteInfoIntoDB(strPageName, strFunctionName, strErrorMessage,"");
                }
                else
                {
                    WriteInfoIntoFile(strPageName, strFunctionName, strErrorMessage);
                }
            }
        }
        /// <summary>
        /// Creates the folder if needed, then appends to one text file per name, creating it if
        /// absent. For example, "D:\Up" and "batch1" give "D:\Up\batch1.txt". Each call adds the
        /// message followed by a separator line of 80 asterisks.
        /// </summary>
        public static void WriteUploadFileLog(string strFileName, string message)
        {
            string strPath = AdminConfigManager.UPLOAD_LOG_PATH;
            if (!Directory.Exists(strPath))
            {
                Directory.CreateDirectory(strPath);
            }

            if (!strPath.EndsWith(@"\"))
            {
                strPath = strPath + @"\";
            }

            StreamWriter oStreamWriter;
            oStreamWriter = new StreamWriter(strPath + strFileName + ".txt", true);

            oStreamWriter.WriteLine(message.ToString());
            oStreamWriter.WriteLine(new string('*', 80));
            oStreamWriter.Close();
        }


        /// <summary>
        /// Frames the entry with long asterisk lines; concatenating ex uses ex.ToString(), so the
        /// stack trace is included.
        /// </summary>
        public static void WriteAPIErrorLog(string strPageName, string strFunctionName, Exception ex)
        {
            ILog log = LogManager.GetLogger("File");
            log.Info("*************************************************************************************************************************************************************************************************************************************************************************************");
            log.Error("PAGE NAME :- " + strPageName + "\r\n FUNCTION NAME :- " + strFunctionName + "\r\n ERROR MESSAGE :- " + ex);
            log.Info("*************************************************************************************************************************************************************************************************************************************************************************************");
        }
    }   
}
