/*
 * Each sound property builds a new in-memory WAV stream of silence on every read, so callers own
 * and should dispose what they get.
 */
using System.IO;
using System.Text;

namespace NORRAREL.Framework.Core
{
    /// <summary>
    /// 提示音资源。原声音文件没有随代码提供：每个提示音是一段空白（静音）的 wav 占位
    /// </summary>
    public static class SoundsFile
    {
        public static Stream error { get { return Silence(); } }

        public static Stream warning { get { return Silence(); } }

        public static Stream routeError { get { return Silence(); } }

        public static Stream success { get { return Silence(); } }

        public static Stream pauseAlert { get { return Silence(); } }

        // 0.1 秒 8kHz 8 位单声道静音
        private static Stream Silence()
        {
            const int samples = 800;
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms, Encoding.ASCII);
            w.Write(Encoding.ASCII.GetBytes("RIFF"));
            // The RIFF size counts everything after its first 8 bytes: 36 header bytes plus 800
            // data bytes gives 836.
            w.Write(36 + samples);
            w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            w.Write(16);
            w.Write((short)1);
            w.Write((short)1);
            w.Write(8000);
            // Byte rate is sample rate times channels times bytes per sample: 8000 × 1 × 1 = 8000.
            w.Write(8000);
            w.Write((short)1);
            w.Write((short)8);
            w.Write(Encoding.ASCII.GetBytes("data"));
            w.Write(samples);
            // Unsigned 8-bit PCM centres on 128, so every sample at 128 is silence.
            for (int i = 0; i < samples; i++) w.Write((byte)128);
            w.Flush();
            // Rewinding lets a player read the stream from its start.
            ms.Position = 0;
            return ms;
        }
    }
}
