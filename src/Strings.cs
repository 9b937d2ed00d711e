using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[DebuggerNonUserCode]
internal sealed class Strings
{
    private static System.Resources.ResourceManager resourceMan;
    private static CultureInfo resourceCulture;

    internal static System.Resources.ResourceManager ResourceManager()
    {
        if (object.ReferenceEquals(resourceMan, null))
        {
            System.Resources.ResourceManager temp = new System.Resources.ResourceManager("MndOkimp.Strings", typeof(Strings).Assembly);
            resourceMan = temp;
        }
        return resourceMan;
    }

    internal static CultureInfo Culture()
    {
        return resourceCulture;
    }

    internal static void Culture(CultureInfo value)
    {
        resourceCulture = value;
    }
}
