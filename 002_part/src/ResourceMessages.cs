[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute]
internal sealed class ResourceMessages
{
    private static System.Resources.ResourceManager resourceManager;

    private static System.Globalization.CultureInfo resourceCulture;

    internal ResourceMessages()
    {
    }

    internal static System.Resources.ResourceManager GetResourceManager()
    {
        if (object.ReferenceEquals(resourceManager, null))
        {
            System.Resources.ResourceManager manager1 = new System.Resources.ResourceManager(ResourceKeys.ekk(766183235), typeof(ResourceMessages).Assembly);
            resourceManager = manager1;
        }
        return resourceManager;
    }

    internal static System.Globalization.CultureInfo GetCulture()
    {
        return resourceCulture;
    }

    internal static void SetCulture(System.Globalization.CultureInfo value)
    {
        resourceCulture = value;
    }

    internal static string MissingPathArgumentMessage()
    {
        return GetResourceManager().GetString(ResourceKeys.ekk(766183271), resourceCulture);
    }

    internal static string FileNotFoundMessage()
    {
        return GetResourceManager().GetString(ResourceKeys.ekk(766183288), resourceCulture);
    }

    internal static string MissingArgumentMessage()
    {
        return GetResourceManager().GetString(ResourceKeys.ekk(766183184), resourceCulture);
    }
}
