/*
 * Checks the license named by the first argument, printing success or the error.
 */
#:project ../src/Security.csproj
using RalneVo.ClassLibraries;

try
{
    PrinefenLicense.Validate(args[0]);
    Console.WriteLine("License is valid");
}
catch (Exception ex)
{
    Console.WriteLine(ex.Message);
}
