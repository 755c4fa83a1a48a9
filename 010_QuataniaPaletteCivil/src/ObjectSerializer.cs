/*
 * Saves any object to an XML file with XmlSerializer and reads it back, using the object's runtime
 * type for both. Writing shows any error in a message box; reading returns null instead of
 * reporting.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Quatania.PaletteCivil
{
    public static class ObjectSerializer
    {

        //SCRIVE ESTENSIONI **************************************************************** 
        public static void WriteXML(this object obj, string path)
        {
            TextWriter writer = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(obj.GetType());
                writer = new StreamWriter(path);
                serializer.Serialize(writer, obj);
                // The writer is closed on both the success and the error path, so the file is
                // released either way.
                writer.Close();
            }
            catch (Exception ex)
            {
                if (writer != null)
                {
                    writer.Close();
                }
                MessageBox.Show(null, ex.Message, "Attenzione!");
            }
        }
        //SCRIVE ESTENSIONI ****************************************************************


        //LEGGE ESTENSIONI **************************************************************** 
        public static object ReadXML(object obj, string path)
        {
            TextReader reader = null;
            try
            {
                if (!File.Exists(path))
                {
                    return null;
                }
                XmlSerializer serializer = new XmlSerializer(obj.GetType());
                reader = new StreamReader(path);
                object temp = serializer.Deserialize(reader);
                reader.Close();
                return temp;
            }
            catch
            {
                if (reader != null)
                {
                    reader.Close();
                }
                return null;
            }
        }
        //LEGGE ESTENSIONI ****************************************************************
    }
}
