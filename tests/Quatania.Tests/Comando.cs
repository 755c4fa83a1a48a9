using System;
using System.IO;
using CadHost;

namespace Quatania.Tests
{
    /// <summary>Lines typed at the CAD stand-in's command line, with the product's own support folder (its commands.set).</summary>
    static class Comando
    {
        /// <summary>What the stand-in printed while it ran them ("" when each was found and asked nothing).</summary>
        public static string Digita(params string[] righe)
        {
            var uscita = new StringWriter();
            TextWriter prima = Console.Out;
            Console.SetOut(uscita);
            try
            {
                using (new CDPathSetting(null))
                    foreach (string r in righe)
                        Host.Run(r);
            }
            finally { Console.SetOut(prima); }
            return uscita.ToString();
        }
    }
}
