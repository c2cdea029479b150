/*
 * Field attribute storing a resource file name and its dotted full path.
 */
using System;

namespace DALDATIX.Core.Resources
{
  [AttributeUsageAttribute (AttributeTargets.Field, AllowMultiple=false)]
  public class ResourcePathAttribute : Attribute
  {
    public ResourcePathAttribute (string fileName, string pathToFile)
    {
      FileName = fileName;
      // Joins the two with a dot, e.g. "a.xaml" under "Res.Views" gives "Res.Views.a.xaml".
      AbsolutePath = String.Format ("{0}.{1}", pathToFile, fileName);
    }

    public string FileName { get; private set; }

    public string AbsolutePath { get; private set; }
  }
}
