/*
 * Checks that PrinefenLicense.Validate throws a plain Exception whose message starts with "Invalid
 * license" both when no .lic file exists and when one holds unprotected plain text.
 */
using System;
using System.IO;
using RalneVo.ClassLibraries;
using Xunit;

public class PrinefenLicenseTests
{
    [Fact]
    public void MissingLicenseIsRefused()
    {
        Exception ex = Assert.Throws<Exception>(() => PrinefenLicense.Validate("NoSuchComponent"));
        Assert.StartsWith("Invalid license\n", ex.Message);
        Assert.Contains("NoSuchComponent.lic", ex.Message);
    }

    [Fact]
    public void PlainTextLicenseIsRefused()
    {
        string path = Environment.SystemDirectory + "\\" + "PlainComponent" + ".lic";
        File.WriteAllText(path, "PlainComponent\nRALNEVO2005\n");
        try
        {
            Exception ex = Assert.Throws<Exception>(() => PrinefenLicense.Validate("PlainComponent"));
            Assert.StartsWith("Invalid license\n", ex.Message);
        }
        finally
        {
            // Runs even when the assertion fails, so no stray license file remains for later runs.
            File.Delete(path);
        }
    }
}
