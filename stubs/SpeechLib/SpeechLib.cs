// Sostituto di SpeechLib, l'interop COM della sintesi vocale di Windows (SAPI): parla con espeak-ng
// di Debian. Ha solo i membri che SintesiVocale chiama.
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace SpeechLib
{
    [Flags]
    public enum SpeechVoiceSpeakFlags
    {
        SVSFlagsAsync = 1,
        SVSFPurgeBeforeSpeak = 2
    }

    /// <summary>
    /// Una voce di espeak-ng, per nome (per esempio "it").
    /// </summary>
    public class SpObjectToken
    {
        public SpObjectToken(string id)
        {
            Id = id;
        }

        public string Id { get; }
    }

    public class SpVoice
    {
        const int SIGCONT = 18, SIGSTOP = 19;

        Process processo;

        public SpObjectToken Voice { get; set; } = new SpObjectToken("it");

        /// <summary>
        /// Da -10 a 10, portata sulle parole al minuto di espeak-ng (da 80 a 280).
        /// </summary>
        public int Rate { get; set; }

        [DllImport("libc", SetLastError = true)]
        static extern int kill(int pid, int sig);

        public void Speak(string testo, SpeechVoiceSpeakFlags flags)
        {
            if (flags.HasFlag(SpeechVoiceSpeakFlags.SVSFPurgeBeforeSpeak) && processo != null && !processo.HasExited)
            {
                processo.Kill();
            }
            if (testo == "")
            {
                return;
            }
            var avvio = new ProcessStartInfo("espeak-ng") { RedirectStandardError = true };
            avvio.ArgumentList.Add("-v");
            avvio.ArgumentList.Add(Voice.Id);
            avvio.ArgumentList.Add("-s");
            avvio.ArgumentList.Add((80 + (Math.Clamp(Rate, -10, 10) + 10) * 10).ToString());
            avvio.ArgumentList.Add(testo);
            processo = Process.Start(avvio);
            processo.ErrorDataReceived += delegate { };
            processo.BeginErrorReadLine();
            if (!flags.HasFlag(SpeechVoiceSpeakFlags.SVSFlagsAsync))
            {
                processo.WaitForExit();
            }
        }

        public void Pause()
        {
            Segnala(SIGSTOP);
        }

        public void Resume()
        {
            Segnala(SIGCONT);
        }

        void Segnala(int segnale)
        {
            if (processo != null && !processo.HasExited)
            {
                kill(processo.Id, segnale);
            }
        }
    }
}
