using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Windows;

namespace Quatania.CDPalette
{
    /// <summary>A palette of the product: a control shown as one page of the product's palette set.</summary>
    public interface ICDPaletteSet
    {
        string PaletteName { get; }
        CDPaletteSet PaletteSet { get; set; }
    }

    /// <summary>The product's palette set: its palettes by name and the document events they follow.</summary>
    public class CDPaletteSet : PaletteSet
    {
        public event DocumentCollectionEventHandler DwgBecameCurrent;
        public event DocumentCollectionEventHandler DwgToBeDestroyed;
        public event DocumentDestroyedEventHandler DwgDestroyed;

        internal CDPaletteSet(string name) : base(name)
        {
            DocumentCollection dm = GetDwgManager();
            dm.DocumentBecameCurrent += (s, e) => DwgBecameCurrent?.Invoke(s, e);
            dm.DocumentToBeDestroyed += (s, e) => DwgToBeDestroyed?.Invoke(s, e);
            dm.DocumentDestroyed += (s, e) => DwgDestroyed?.Invoke(s, e);
        }

        public DocumentCollection GetDwgManager()
        {
            return Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager;
        }

        int IndexOf(string name)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].Name == name)
                    return i;
            return -1;
        }

        public bool ActivatePalette(string name)
        {
            int i = IndexOf(name);
            if (i >= 0)
                Activate(i);
            return i >= 0;
        }

        /// <summary>Removes the named palette; the set hides when it holds none.</summary>
        public bool RemovePalette(string name)
        {
            int i = IndexOf(name);
            if (i >= 0)
                Remove(i);
            if (Count == 0)
                Visible = false;
            return i >= 0;
        }
    }

    public static class CDPaletteSetInitializer
    {
        static CDPaletteSet pltSet;

        /// <summary>Puts the palette into the product's palette set (in place of one of the same
        /// name) and hands it the set.</summary>
        public static CDPaletteSet CreateCDPaletteSet(ICDPaletteSet palette)
        {
            if (pltSet == null || pltSet.IsDisposed)
                pltSet = new CDPaletteSet("CIVIL Design");
            pltSet.RemovePalette(palette.PaletteName);
            pltSet.Add(palette.PaletteName, (Control)palette);
            palette.PaletteSet = pltSet;
            return pltSet;
        }
    }
}
