/*
 * Builds a Farnell supplier for a host client. The entry class sets the shared brand name and
 * creates the supplier, whose constructor loads Element14 preferences through that client. The
 * supplier builds search handlers with those preferences and forms search URLs. When the host sets
 * option state, the preferences are reloaded, from the given string when it is non-empty and
 * otherwise from the normal load.
 */
using System;
using System.Runtime.InteropServices;
using Element14.Element14;
using DXP;
using SCH;

namespace SDKSupplier
{
    // ================================================
    // === Supplier Entry Point
    // ================================================

    public interface ISupplierEntry
    {
        object CreateSupplier(IClient client);
    }

    [ClassInterface(ClassInterfaceType.None)]
    public class SupplierEntry : ISupplierEntry
    {
        public object CreateSupplier(IClient client)
        {
            // The brand name and the supplier's source name both come from the same constant, so
            // they always match.
            Helper.BrandName = FarnellSupplier.SupplierName;
            return new FarnellSupplier(FarnellSupplier.SupplierName, client);
        }
    }

    // ================================================
    // === Supplier Implementation
    // ================================================

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class FarnellSupplier : Supplier
    {
        private const string FarnellSupplierName = "Farnell";
        public static string SupplierName { get { return FarnellSupplierName; } }

        /// <summary>
        /// Constructs the supplier.
        /// </summary>
        /// <param name="client">
        /// The supplier client is saved in this supplier class for re-use later.
        /// </param>
        public FarnellSupplier(string sourceName, IClient client)
            : base(sourceName)
        {
            this.client = client;
            preferences = new Element14Preferences(client);
            // Preferences are loaded at construction, so any search handler created later gets
            // loaded values.
            preferences.Load();
        }

        protected override SupplierSearchHandler CreateSupplierSearchHandler()
        {
            // The handler receives this supplier's preferences object, the same one that
            // SetState_OptionsImpl reloads.
            return new Element14SupplierSearchHandler(SourceName(), preferences);
        }

        protected override string DoGetSearchUrl(string argPartNumber)
        {
            // The part number is URL encoded; for "ABC 12" the result
            // is "...Search?st=ABC%2012".
            return String.Format("http://www.newark.com/Search?st={0}", Uri.EscapeDataString(argPartNumber));
        }

        protected override IOptionsPage GetOptionsPageImpl()
        {
            return null;
        }

        protected override void SetState_OptionsImpl(string argValue)
        {
            base.SetState_OptionsImpl(argValue);
            // A null or empty state string falls back to the same Load call the constructor uses.
            if (!string.IsNullOrEmpty(argValue))
                preferences.LoadFromString(argValue);
            else
                preferences.Load();
        }

        private IClient client;
        private Element14Preferences preferences;
    }
}
