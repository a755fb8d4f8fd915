// Stand-in for the DXP host, the CAD program that loads supplier plug-ins, which is not rebuilt:
// it starts the supplier as the host does and hands it the host's stored preferences.
using DXP;
using SDKSupplier;

var supplier = (Supplier)new SupplierEntry().CreateSupplier(new Client());
if (args.Length > 1)
    supplier.SetState_Options(args[1]);
Console.WriteLine(supplier.GetSearchUrl(args[0]));
Console.WriteLine(supplier.GetOptionsPage() == null ? "No options page" : "Options page");
foreach (var line in supplier.Search(args[0]))
    Console.WriteLine(line);

namespace SCH
{
}

namespace DXP
{
    public interface IOptionsPage
    {
    }

    public interface IClient
    {
        string GetPreferences(string argName);
    }

    public class Client : IClient
    {
        public string GetPreferences(string argName) { return File.ReadAllText("stubs/" + argName + ".preferences").Trim(); }
    }
}
