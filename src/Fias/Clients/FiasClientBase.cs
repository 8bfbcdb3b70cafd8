using Lorvodor.Ecr.HotelMicrosInterface.Integration.Models;
using System;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Clients
{
    /// <summary>
    /// Holds the configuration and debug flag shared by all FIAS clients. Each subclass must
    /// implement Dispose.
    /// </summary>
    public abstract class FiasClientBase : IDisposable
    {
        protected InterfaceConfiguration InterfaceConfiguration { get; set; }
        protected bool IsDebugMode { get; set; }

        public FiasClientBase(InterfaceConfiguration interfaceConfiguration, bool isDebugMode)
        {
            InterfaceConfiguration = interfaceConfiguration;
            IsDebugMode = isDebugMode;
        }

        public abstract void Dispose();
    }
}
