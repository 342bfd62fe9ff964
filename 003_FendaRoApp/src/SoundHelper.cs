/*
 * Speaks a payment announcement aloud without blocking the caller. SetSpeechPayInfo reads the
 * speechPayInfo setting and picks an engine: the managed System.Speech synthesizer on a new
 * thread, or the COM SAPI voice on a pool task. Both paths take their speaking rate from the
 * shared settings and swallow every exception, so a failed announcement is silent.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;
namespace FendaRo.App
{
    public class SoundHelper
    {

        private static void Read(string text)
        {

            Task.Factory.StartNew(() =>
            {
                try
                {
                    // If the ProgID lookup found nothing, type is null, so CreateInstance throws
                    // and the empty catch ends the task without speaking.
                    dynamic comTts = Activator.CreateInstance(type);
                    comTts.Rate = AppConstVars.systemsetup.speechRate;
                    comTts.Speak(text);
                }
                catch (Exception)
                {
                }
            });
        }
        private static void ThreadMethodSpeech(string sStr)
        {
            try
            {
                using (System.Speech.Synthesis.SpeechSynthesizer speech = new System.Speech.Synthesis.SpeechSynthesizer())
                {
                    // SpeechSynthesizer accepts rates from -10 to 10.
                    speech.Rate = AppConstVars.systemsetup.speechRate;
                    speech.Volume = 100;
                    speech.Speak(sStr);
                    speech.SetOutputToDefaultAudioDevice();
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        public static void SoundPlayer(string sStr)
        {
            // Each call starts its own thread with no lock, so two quick calls can speak at the
            // same time.
            System.Threading.Thread pt = new System.Threading.Thread(() => { ThreadMethodSpeech(sStr); });
            pt.Start();
        }
        private static Type type = Type.GetTypeFromProgID("SAPI.SpVoice");

        public static void SetSpeechPayInfo(string sStr)
        {
            // 0 means silent, 1 uses System.Speech and 2 uses COM; any other value also does
            // nothing.
            if (AppConstVars.systemsetup.speechPayInfo == 0)
                return;

            if (AppConstVars.systemsetup.speechPayInfo == 1)
                SoundPlayer(sStr);
            else if (AppConstVars.systemsetup.speechPayInfo == 2)
                SoundHelper.Read(sStr);
        }
    }
}
