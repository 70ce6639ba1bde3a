/*
 * Starts a feed for one service, or for the CI variant through StartForCI, then accepts sections
 * one at a time through FeedSection until Stop is called.
 */
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface ISectionFeeder
    {
        int Start(TCServiceData channel);

        int StartForCI(TCServiceData channel);

        int Stop();

        int FeedSection(TCSectionData section);
    }
}
