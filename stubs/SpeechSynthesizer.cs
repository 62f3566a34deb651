// Stand-in for System.Speech.Synthesis.SpeechSynthesizer, which Mono does not have: it writes
// what it would say, and at which rate, to the console.
using System;

namespace System.Speech.Synthesis
{
    public class SpeechSynthesizer
    {
        public int Volume { get; set; }

        public int Rate { get; set; }

        public void SpeakAsync(string textToSpeak)
        {
            Console.WriteLine("Speak (rate {0}, volume {1}): {2}", Rate, Volume, textToSpeak);
        }
    }
}
