// Stand-in for Prism's Prism.Events.PubSubEvent<TPayload>: the base of the project's event types.
// The project derives from it and calls none of its members.
namespace Prism.Events
{
    public class PubSubEvent<TPayload>
    {
    }
}
