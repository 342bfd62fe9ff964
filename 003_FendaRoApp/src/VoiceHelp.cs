using NAudio.Wave;
using NAudio.Wave.SampleProviders;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Speech.Synthesis;

namespace FendaRo.App
{
    public class VoiceHelp
    {
        static SpeechSynthesizer synthesizer = new SpeechSynthesizer();
        private static AudioFileReader audioFileReader;
        private static WaveOutEvent audioWaveOut;
        public static void PlayVoice(string PayCodeName, decimal payAmt)
        {
            //不发音
            if (AppConstVars.systemsetup.speechPayInfo == 0) return;
            string strPayStr = "";
            if (!String.IsNullOrEmpty(PayCodeName))
            {
                // Example: a name N with 12.50 gives N + "收款12.50元". Decimal ToString keeps the
                // scale, so 12.50 is not shortened to 12.5.
                strPayStr = PayCodeName + "收款" + payAmt.ToString() + "元";
            }
            else
            {
                strPayStr = "总收款" + payAmt.ToString() + "元";
            }
            Thread Speechvoice = new Thread(
                new ParameterizedThreadStart(PlaySpeechVoice));
            // The speech and audio objects are created and used on this thread, so it is made STA.
            Speechvoice.SetApartmentState(ApartmentState.STA);
            // Set as a background thread so an announcement still playing does not keep the
            // process alive on exit.
            Speechvoice.IsBackground = true;
            Speechvoice.Start(strPayStr);
        }

        /// <summary>
        /// 播放声音
        /// </summary>
        /// <param name="PayCodeName">输入对象</param>
        public static void PlayVoiceStr(string PayCodeName)
        {
            Thread Speechvoice = new Thread(
               new ParameterizedThreadStart(PlaySpeechVoice));
            Speechvoice.SetApartmentState(ApartmentState.STA);
            Speechvoice.IsBackground = true;
            Speechvoice.Start(PayCodeName);

        }

        /// <summary>
        /// Synthesizes the text to a wave file, then plays that file through NAudio. All calls
        /// share the same static synthesizer, reader, output device and file path, so the calls run
        /// one at a time and each waits for the previous announcement to finish playing.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void PlaySpeechVoice(object SeechValue)
        {
            try
            {
                if (synthesizer == null)
                {
                    synthesizer = new SpeechSynthesizer();
                }
                // The previous reader still holds the wave file open, so it is released before the
                // synthesizer overwrites the file, once the device has played it to the end.
                while (audioWaveOut != null && audioWaveOut.PlaybackState == PlaybackState.Playing) Thread.Sleep(50);
                if (audioFileReader != null)
                {
                    audioFileReader.Dispose();
                }
                if (!Directory.Exists(Application.StartupPath + "\\voice"))
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\voice");
                }

                // A null argument becomes an empty string.
                string textToSpeak = SeechValue == null ? string.Empty : SeechValue?.ToString() ?? "";
                // 语音合成
                synthesizer.Volume = 100; // 设置音量（百分比）
                var voiceName= synthesizer.Voice.Name; // 获取当前语音名称


                //获取应用程序启动路径
                string strFileName = Application.StartupPath + "\\voice\\SpeechWav.wav";
                synthesizer.SetOutputToWaveFile(strFileName); //保存为.wav文件
                                                              //开始语音合成
                synthesizer.Speak(textToSpeak);
                //必须加上否则影响
                synthesizer.SetOutputToNull();

                if (audioWaveOut == null)
                {
                    audioWaveOut = new WaveOutEvent();
                }

                audioFileReader = new AudioFileReader(strFileName);
                var sampleProvider = audioFileReader.ToSampleProvider();
                VolumeSampleProvider sampleProviderVolume = new VolumeSampleProvider(sampleProvider);
                audioWaveOut.Init(sampleProviderVolume);
                // This is a sample multiplier: 1.0 leaves the level unchanged.
                sampleProviderVolume.Volume = 1f;//可以修改播放系数;
                audioWaveOut.Play();


            }
            catch (Exception ex)
            {

            }
        }
    }
}
