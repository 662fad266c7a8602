using System.Reflection;

public sealed class AssemblyInfo
{
    public AssemblyInfo()
    {
    }

    public static string GetCopyright()
    {
        object[] objArray0 = Assembly.GetExecutingAssembly().GetCustomAttributes(
            typeof(AssemblyCopyrightAttribute), false);
        if (objArray0.Length == 0)
        {
            return string.Empty;
        }
        return ((AssemblyCopyrightAttribute)objArray0[0]).Copyright;
    }

    public static string GetTitle()
    {
        object[] objArray0 = Assembly.GetExecutingAssembly().GetCustomAttributes(
            typeof(AssemblyTitleAttribute), false);
        if (objArray0.Length == 0)
        {
            return string.Empty;
        }
        return ((AssemblyTitleAttribute)objArray0[0]).Title;
    }

    public static string GetCompany()
    {
        object[] objArray0 = Assembly.GetExecutingAssembly().GetCustomAttributes(
            typeof(AssemblyCompanyAttribute), false);
        if (objArray0.Length == 0)
        {
            return string.Empty;
        }
        return ((AssemblyCompanyAttribute)objArray0[0]).Company;
    }
}
