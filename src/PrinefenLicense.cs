/*
 * Checks that a DES-encrypted license file for the named component exists in the system directory,
 * and that its first two decrypted lines are the component name and a fixed marker. Any failure
 * ends in an exception whose message starts with "Invalid license".
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace RalneVo.ClassLibraries
{

    public sealed class PrinefenLicense
    {
        public static void Validate(string componentName)
        {
            try
            {
                SymmetricAlgorithm symmetric = new DESCryptoServiceProvider();
                symmetric.Key = new byte[] { 0x01, 0x23, 0x45, 0x67, 0x89, 0xAB, 0xCD, 0xEF };
                symmetric.IV = new byte[] { 0x10, 0x32, 0x54, 0x76, 0x98, 0xBA, 0xDC, 0xFE };

                // For componentName "Grid" this opens SystemDirectory\Grid.lic; FileMode.Open
                // throws if the file is absent.
                FileStream fileStream = new FileStream(Environment.SystemDirectory + "\\" + componentName + ".lic", FileMode.Open, FileAccess.Read);
                CryptoStream cryptoStream = new CryptoStream(fileStream, symmetric.CreateDecryptor(), CryptoStreamMode.Read);

                StreamReader decStreamReader = new StreamReader(cryptoStream);

                // ReadLine returns null when a line is missing, so a short file fails the
                // comparison below.
                string componentNameRedBack = decStreamReader.ReadLine();
                string ralneVoCopyrightRedBack = decStreamReader.ReadLine();

                decStreamReader.Close();
                cryptoStream.Close();
                fileStream.Close();

                if (componentNameRedBack != componentName || ralneVoCopyrightRedBack != "RALNEVO2005")
                    throw new Exception("Invalid license");
            }
            catch (Exception ex)
            {
                // The mismatch thrown above is also caught here, so its message becomes "Invalid
                // license\nInvalid license".
                throw new Exception("Invalid license\n" + ex.Message);
            }
        }

    }
}
