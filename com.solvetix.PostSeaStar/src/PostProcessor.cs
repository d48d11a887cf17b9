/*
 * Console entry point that generates the frequency output first, then the pvt and evt outputs,
 * printing a message before each step.
 */
using System;
using com.solvetix.SpecialFiles;

namespace com.solvetix.PostSeaStar {
    public class PostProcessor {
        public PostProcessor() {
        }
        static void Main(string[] args) {
            Console.WriteLine("Generate SSModel.Freq");
            new GenerateFreq().ProcessOutFile(null);
            Console.WriteLine("Generate SSModel.pvt and SSModel.evt");
            new CapEvent(null).ProcessEvent();
        }
    }
}
