// Stand-in for the VSTO runtime (Microsoft.Office.Tools, Microsoft.VisualStudio.Tools), which
// runs only inside Office on Windows: the add-in base class and the entry points a host calls.
using System;

namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    public class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int number) { }
    }

    // What the host calls, in this order, to load and unload an add-in.
    public interface IEntryPoint
    {
        void Initialize(IServiceProvider hostContext);
        void InitializeDataBindings();
        void FinishInitialization();
        void OnShutdown();
    }

    // Data caching is for documents; an Outlook add-in has no DataHost.
    public interface ICachedDataHost
    {
        bool IsCacheInitialized { get; }
        void FillCachedData(object addIn);
        void StartCaching(object addIn, string memberName);
        void StopCaching(object addIn, string memberName);
        bool IsCached(object addIn, string memberName);
        bool NeedsFill(object addIn, string memberName);
    }
}

namespace Microsoft.VisualStudio.Tools.Office
{
    public interface IOfficeEntryPoint { }
}

namespace Microsoft.Office.Tools
{
    public class CustomTaskPaneCollection : IDisposable
    {
        public CustomTaskPaneCollection(object itemProvider, IServiceProvider hostContext, string name, object container, string memberName) { }
        public void BeginInit() { }
        public void EndInit() { }
        public void Dispose() { }
    }
}

namespace Microsoft.Office.Tools.Outlook
{
    using Microsoft.VisualStudio.Tools.Applications.Runtime;

    public class OutlookAddIn : IEntryPoint
    {
        protected IServiceProvider HostContext;
        protected object ItemProvider;
        protected ICachedDataHost DataHost;

        public event EventHandler Startup;
        public event EventHandler Shutdown;

        protected OutlookAddIn(string primaryCookie, string identifier) { }

        protected virtual void Initialize() { }
        protected virtual void InitializeDataBindings() { }
        protected virtual void FinishInitialization() { }
        protected virtual void OnStartup() { Startup?.Invoke(this, EventArgs.Empty); }
        protected virtual void OnShutdown() { Shutdown?.Invoke(this, EventArgs.Empty); }
        protected void BeginInit() { }
        protected void EndInit() { }

        // The host serves its application object through the context it hands to Initialize.
        protected T GetHostItem<T>(Type type, string name)
        {
            return (T)HostContext.GetService(type);
        }

        void IEntryPoint.Initialize(IServiceProvider hostContext)
        {
            HostContext = hostContext;
            Initialize();
        }
        void IEntryPoint.InitializeDataBindings() { InitializeDataBindings(); }
        void IEntryPoint.FinishInitialization() { FinishInitialization(); }
        void IEntryPoint.OnShutdown() { OnShutdown(); }
    }
}
