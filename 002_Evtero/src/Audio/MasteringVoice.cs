/*
 * Voice type a device exposes as its MasteringVoice; it adds nothing to AudioVoice.
 */
namespace Evtero.Audio
{
    public abstract class MasteringVoice : AudioVoice
    {
        protected MasteringVoice(IAudioDevice device) : base(device)
        {
        }
    }
}
