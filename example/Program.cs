/*
 * Writes a temporary file of six lines, each GenericMethods.EncryptPassword applied to a key name,
 * a pipe and the connection string from GENERICBL_CONN. It passes that file's path to
 * LoadApplicationStartupParams with an empty feature list, then prints several static values,
 * deletes the file and returns GenericMethods.StartUpFlag as the exit code. The prints come after
 * the load call, so they show the statics as that call leaves them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using FT.NetNetLicenseBL;
using LORVETRO.GenericBL;

namespace LORVETRO.GenericBL.Example
{
    /// <summary>
    /// Plays the host application: writes the encrypted connection file, starts the library, reads what it loaded.
    /// </summary>
    public static class Program
    {
        public static int Main()
        {
            // When the variable is unset this is null, and the concatenation below then gives only
            // the key and the pipe, e.g. "PGWDB|".
            string connectionString = Environment.GetEnvironmentVariable("GENERICBL_CONN");
            string configPath = Path.Combine(Path.GetTempPath(), "SingleConStrings.DAT");
            List<string> lines = new List<string>();
            foreach (string key in new[] { "WEBADMIN", "WEBADMINREAD", "OCPROFILE", "ODINCONFIG", "PGWDB", "MUTUALFUND" })
                lines.Add(GenericMethods.EncryptPassword(key + "|" + connectionString));
            // The lines are joined with a bare newline, with none after the last.
            File.WriteAllText(configPath, string.Join("\n", lines));

            GenericConfigManager.LoadApplicationStartupParams(configPath, new List<Feature>(), "NETNET", "WEBBL");

            Console.WriteLine("Products allowed    : " + ConfigParams.PRODUCTS_ALLOWED);
            Console.WriteLine("SMTP server         : " + GenericConfigManager.SMTP_SERVER_IPADDR + ":" + GenericConfigManager.SMTP_SERVER_PORT);
            Console.WriteLine("Password length     : " + ConfigManager.PASSWORD_LENGTH);
            Console.WriteLine("Payment gateway on  : " + GenericConfigManager.PG_ACTIVE_STATUS);
            Console.WriteLine("Mutual funds on     : " + GenericConfigManager.MF_ACTIVE_STATUS + " (licence)");
            Console.WriteLine("Message WA292       : " + MsgManager.GetMsgCodeValue("WA292"));
            Console.WriteLine("Bank 101            : " + GenericMethods.GetBankName("101"));
            File.Delete(configPath);
            return GenericMethods.StartUpFlag;
        }
    }
}
