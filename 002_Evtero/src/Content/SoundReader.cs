/*
 * Decodes a whole sound into memory. A decoder from the audio decoder provider reads all of the
 * PCM data into one array. That data is copied into an audio buffer created on the platform's
 * audio device and wrapped in a SoundResource together with the decoder's format.
 */
using Evtero.Audio;
using Evtero.Media;
using Evtero.Platform;
using System.IO;
using Evtero.Utils;
namespace Evtero.Content
{
    public class SoundReader : IContentTypeReader<SoundResource>
    {
        public SoundReader()
        {

        }

        public object ReadObject(TypeReaderContext context, object instance)
        {
            return ReadType(context, instance);
        }

        public virtual SoundResource ReadType(TypeReaderContext context, object instance)
        {
            IPlatform platform = context.Support.Platform;
            IAudioDecoderProvider audioProvider = context.Support.MediaProviders.GetProvider<IAudioDecoderProvider>();

            // The content stream is passed through AsNotOwningStream before going to the decoder,
            // and the decoder is disposed when the using block ends.
            using (IAudioDecoder decoder = audioProvider.GetAudioDecoder(context.Stream.AsNotOwningStream()))
            {
                return ReadSound(decoder, platform.AudioDevice);
            }
        }

        public static SoundResource ReadSound(IAudioDecoder decoder, IAudioDevice audioDevice)
        {
            if (decoder != null)
            {
                    // The array is sized to the decoder's PcmLength, and the same length, cast to
                    // int, is the count requested from Read.
                    byte[] pcmData = new byte[decoder.PcmLength];
                    PcmFormat format = decoder.Format;

                    decoder.Read(pcmData, 0, (int)decoder.PcmLength);

                    // The audio buffer is created with exactly the PCM byte count and then filled
                    // with the format and all of the data.
                    AudioBuffer buffer = audioDevice.CreateAudioBuffer(pcmData.Length);
                    buffer.SetData(format, pcmData, pcmData.Length);

                    return new SoundResource(audioDevice, format, buffer);
            }
            // A null decoder gives a null sound resource.
            return null;
        }
    }
}
