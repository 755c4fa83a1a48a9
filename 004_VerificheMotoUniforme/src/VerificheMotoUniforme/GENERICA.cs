/*
 * Describes a section given by points: datiGen takes every value and label of datiSez and adds an
 * ordered list of Point objects. Each Point holds one X and one Y coordinate as text, plus a
 * translated title for the point table.
 */
using System.Collections.Generic;
using Quatania.CDTranslatorMgd;

namespace VerificheMotoUniforme
{
    public class Point
    {
        /// <summary>
        /// Fetched when each Point is created, so a long point list calls the factory once per
        /// entry.
        /// </summary>
        IDizionarioMgd dizionario = IDizionarioFactoryMgd.getFactory().getDizionario("Elrario.CDVsMu.IdiomaDizionarioMgd");
        private string cordX;
        private string cordY;
        public string LabelTitoloGeom
        {
            get
            {
                return dizionario.TrMsg("labelTitoloGeom");
            }
        }
        public string CordX
        {
            get
            {
                return cordX;
            }
            set
            {
                cordX = value;
            }
        }
        public string CordY
        {
            get
            {
                return cordY;
            }
            set
            {
                cordY = value;
            }
        }
    }
    public class datiGen : datiSez
    {
        IDizionarioMgd dizionario = IDizionarioFactoryMgd.getFactory().getDizionario("Elrario.CDVsMu.IdiomaDizionarioMgd");
        public string LabelTitolo
        {
            get 
            {
                return dizionario.TrMsg("labelTitoloGen");
            }
        }
        private List<Point> cordXY = new List<Point>();
        /// <summary>
        /// The getter hands out the live list, so callers add points to it directly; the setter
        /// replaces it and accepts null.
        /// </summary>
        public List<Point> CordXYarray
        {
            get
            {
                return cordXY;
            }
            set
            {
                cordXY = value;
            }
        }
    }
}
