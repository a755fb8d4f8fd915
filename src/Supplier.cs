/*
 * Gives the host a fixed set of public calls, each forwarding to a protected hook that a concrete
 * supplier fills in. Search builds a new handler on every call. Options text is ignored unless
 * SetState_OptionsImpl is overridden.
 */
using DXP;

namespace SDKSupplier
{
    public abstract class Supplier
    {
        protected Supplier(string sourceName)
        {
            this.sourceName = sourceName;
        }

        public string SourceName() { return sourceName; }
        public string GetSearchUrl(string argPartNumber) { return DoGetSearchUrl(argPartNumber); }
        public IOptionsPage GetOptionsPage() { return GetOptionsPageImpl(); }
        public void SetState_Options(string argValue) { SetState_OptionsImpl(argValue); }
        public string[] Search(string argPartNumber) { return CreateSupplierSearchHandler().Search(argPartNumber); }

        protected abstract SupplierSearchHandler CreateSupplierSearchHandler();
        protected abstract string DoGetSearchUrl(string argPartNumber);
        protected abstract IOptionsPage GetOptionsPageImpl();
        protected virtual void SetState_OptionsImpl(string argValue) { }

        private string sourceName;
    }

    public abstract class SupplierSearchHandler
    {
        public abstract string[] Search(string argPartNumber);
    }
}
