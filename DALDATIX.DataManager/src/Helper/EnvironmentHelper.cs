/*
 * Holds two constant registry key paths for looking up Oracle software entries.
 */
using DALDATIX.ResourceHandler;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DALDATIX.DataManager.Helper
{
  public static class EnvironmentHelper
  {
    /// <summary>
    /// On 64-bit Windows, registry entries written by 32-bit programs sit under Wow6432Node.
    /// </summary>
    public const string Wow64OracleSoftwareRegistryNode = @"SOFTWARE\Wow6432Node\Oracle";
    public const string StandardOracleSoftwareRegistryNode = @"SOFTWARE\Oracle";
  }
}
