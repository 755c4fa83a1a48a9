/*
 * Translates Italian interface strings into English using a table embedded in the assembly,
 * holding the language and the table in static fields shared by every instance. CreateDictionary
 * must run first. It reads the language setting and loads the table only for English. TrMsg then
 * finds a string in the ITA column and returns the ENG entry at the same position.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Quatania.ProjectManager;

namespace Quatania.PaletteCivil
{
    public class TranslationManager
    {
        enum LANGUAGE { ITA, ENG }
        /// <summary>
        /// Defaults to ITA, so TrMsg returns its input unchanged until CreateDictionary has chosen
        /// English.
        /// </summary>
        static LANGUAGE lingua = LANGUAGE.ITA;
        /// <summary>
        /// Maps each header column name to its values; index i in every list comes from the same
        /// data row.
        /// </summary>
        static Dictionary<string, List<string>> dizionario = new Dictionary<string, List<string>>();

        public void CreateDictionary()
        {
            // With Italian the table is never filled, so each call repeats the settings-file read.
            if ( dizionario.Count > 0 )
            {
                return;
            }

            SetLanguage();
            if ( lingua != LANGUAGE.ITA )
            {
                ReadDictionary();
            }
        }

        private void SetLanguage()
        {
            lingua = LANGUAGE.ITA;

            var settingFile = CDProjectManager.Utils().GetCDPath() + "Language.set";

            if ( File.Exists( settingFile ) )
            {
                StreamReader sr = new StreamReader( settingFile );
                // Only a first line exactly equal to "ENG" selects English; a missing file or any
                // other content keeps Italian.
                if ( sr.ReadLine() == "ENG" )
                    lingua = LANGUAGE.ENG;
                sr.Close();
            }
        }

        private void ReadDictionary()
        {
            Assembly _assembly = Assembly.GetExecutingAssembly();
            var dictionaryResource = "Quatania.PaletteCivil.Dizionario.txt";
            StreamReader _textStreamReader = new StreamReader( _assembly.GetManifestResourceStream( dictionaryResource ) );
            if ( _textStreamReader != null )
            {
                var separators = new string[] { "#" };
                var header = _textStreamReader.ReadLine().Split( separators, StringSplitOptions.None );
                for ( int i = 0; i < header.Length; i++ )
                {
                    // Dictionary.Add throws if the header repeats a column name.
                    dizionario.Add( header[i], new List<string>() );
                }

                while ( !_textStreamReader.EndOfStream )
                {
                    var campi = _textStreamReader.ReadLine().Split( separators, StringSplitOptions.None );
                    // Rows whose field count differs from the header are skipped whole, so every
                    // column list keeps the same length and row indexes stay aligned.
                    if ( campi.Length == header.Length )
                    {
                        for ( int i = 0; i < campi.Length; i++ )
                        {
                            dizionario[header[i]].Add( campi[i] );
                        }
                    }
                }
            }
        }

        public string TrMsg( string val )
        {
            if ( lingua == LANGUAGE.ITA )
            {
                return val;
            }
            else if ( lingua == LANGUAGE.ENG )
            {
                string testo = val;

                if ( dizionario.Keys.Contains( "ITA" ) && dizionario.Keys.Contains( "ENG" ) )
                {
                    List<string> valITA = dizionario["ITA"];
                    List<string> valENG = dizionario["ENG"];
                    // IndexOf takes the first exact, case-sensitive match. For example, with
                    // header "ITA#ENG" and a row "Analisi curvature#Curve analysis", the input
                    // "Analisi curvature" returns "Curve analysis". An unmatched string is
                    // returned as is.
                    var i = valITA.IndexOf( val );
                    if ( i >= 0 )
                    {
                        testo = valENG[i];
                    }
                }
                return testo;
            }
            return val;
        }
    }

}
