// Stand-in for the licence engine (Sp.Agent and Slps.Engine): there is no licence server here, so
// every protected call is refused with the engine's not-licensed exception.
using System;
using System.Collections.Generic;

namespace Sp.Agent.Execution
{
    public class NotLicensedException : Exception
    {
        public NotLicensedException(string message) : base(message) { }
    }
}

namespace Sp.Agent.Configuration
{
    public interface IProductContext
    {
        string ProductName { get; }
        string Version { get; }
    }

    public interface IAgentContext
    {
        IProductContext ProductContextFor(string productName, string version);
    }
}

namespace Sp.Agent
{
    public static class SpAgent
    {
        public static AgentConfiguration Configuration { get; } = new AgentConfiguration();
        public static DistributedLicensing Distributed { get; } = new DistributedLicensing();
    }

    public class AgentConfiguration
    {
        /// <summary>There are no licence stores on this machine.</summary>
        public void VerifyStoresInitialized() =>
            throw new InvalidOperationException("No licence store is installed.");
    }

    public class DistributedLicensing
    {
        /// <summary>No licence server is reachable: nothing is acquired.</summary>
        public void Acquire(Func<IEnumerable<string>, IEnumerable<string>> selectFeatures) =>
            throw new InvalidOperationException("No licence server is reachable.");
    }
}

namespace Slps.Engine.Execution.Internal
{
    public static class ExecutionServices
    {
        /// <summary>Always refuses: the protected method is never run.</summary>
        public static object ExecuteMethod(object instance, string methodId, string productId, object[] arguments, object context, object state) =>
            throw new Sp.Agent.Execution.NotLicensedException("This feature is not licensed.");
    }
}
