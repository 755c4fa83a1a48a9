using System;


namespace CDIFCApp
{

    /// <summary>
    /// Klasse zur Handhabung des Spaltenklicks und der Sortierung der ListView.
    /// </summary>
    public class ListViewColumnSorter : System.Collections.IComparer
    {

        /// <summary>
        /// Spezifiziert die Spaltennummer auf der die Listview sortiert werden soll. Standard ist die erste Spalte.
        /// </summary>
        public int ColumnToSort;
        /// <summary>
        /// Spezifiziert die Reihenfolge in welcher die Sortierung durchgeführt werden soll (aufsteigend/absteigend).
        /// </summary>
        public System.Windows.Forms.SortOrder OrderOfSort;
        /// <summary>
        /// Objekt für Stringvergleich unter Verwendung des Zeichen nur zum Vergleichen.
        /// </summary>
        private NumberCaseInsensitiveComparer ObjectCompare = null;
        /// <summary>
        /// Objekt für image/text compare.
        /// </summary>
        private ImageTextComparer FirstObjectCompare = null;
        /// <summary>
        /// Objekt für image/text compare.
        /// </summary>
        private CheckboxTextComparer FirstObjectCompare2 = null;

        /// <summary>
        /// SortByImage and SortByCheckbox apply only to column 0. Every other column always sorts
        /// by text.
        /// </summary>
        public enum SortModifiers
        {
            SortByImage,
            SortByCheckbox,
            SortByText
        }
        private SortModifiers mySortModifier = SortModifiers.SortByText;

        public ListViewColumnSorter.SortModifiers _SortModifier { get => mySortModifier; set => mySortModifier = value; }

        /// <summary>
        /// Klassenkonstruktor. Initialisiert mit 0, die die erste Spalt der ListView ist.
        /// </summary>
        public ListViewColumnSorter()
        {
            // Initialisiert die Spaltennummer auf 0
            ColumnToSort = 0;

            ObjectCompare = new NumberCaseInsensitiveComparer();

            FirstObjectCompare = new ImageTextComparer();
            FirstObjectCompare2 = new CheckboxTextComparer();
        }

        /// <summary>
        /// Diese Methode wird vom Controlsystem aufgerufen um 2 Objekte zu vergleichen.
        /// </summary>
        /// <param name="x">Erstes zu vergleichendes Objekt.</param>
        /// <param name="y">Zweites zu vergleichendes Objekt.</param>
        /// <returns>Das Ergebnis des Vergleiches.</returns>
        public int Compare(object x, object y)
        {
            int compareResult = 0;

            // verifiziert das die objekte ListViewItems sind.
            var itemX = (System.Windows.Forms.ListViewItem)x;
            var itemY = (System.Windows.Forms.ListViewItem)y;

            var listView = itemX.ListView;
            // If the owning list view is not sorting, all items compare equal. The item must
            // belong to a ListView, since itemX.ListView is dereferenced.
            if ( listView.Sorting != System.Windows.Forms.SortOrder.Ascending && listView.Sorting != System.Windows.Forms.SortOrder.Descending)
                return compareResult;

            // Column 0 with a non-text modifier compares whole items; every other case compares
            // the trimmed sub-item text.
            if (mySortModifier.Equals(SortModifiers.SortByText) || ColumnToSort > 0)
            {
                // Compare the two items
                if ( itemX.SubItems.Count <= ColumnToSort && itemY.SubItems.Count <= ColumnToSort)
                {
                    // A missing sub-item counts as null. Null sorts before any text in ascending
                    // order, and two missing sub-items compare equal.
                    compareResult = ObjectCompare.Compare(null, null);
                } else if (itemX.SubItems.Count <= ColumnToSort && itemY.SubItems.Count > ColumnToSort )
                {
                    compareResult = ObjectCompare.Compare(null, itemY.SubItems[ColumnToSort].Text.Trim());
                } else if ( itemX.SubItems.Count > ColumnToSort && itemY.SubItems.Count <= ColumnToSort)
                {
                    compareResult = ObjectCompare.Compare(itemX.SubItems[ColumnToSort].Text.Trim(), null);
                }else
                    compareResult = ObjectCompare.Compare(itemX.SubItems[ColumnToSort].Text.Trim(), itemY.SubItems[ColumnToSort].Text.Trim());
            } else
            {
                switch (mySortModifier)
                {
                    case SortModifiers.SortByImage:
                        compareResult = FirstObjectCompare.Compare(x, y);
                        break;
                    case SortModifiers.SortByCheckbox:
                        compareResult = FirstObjectCompare2.Compare(x, y);
                        break;
                    default:
                        compareResult = FirstObjectCompare.Compare(x, y);
                        break;
                }
            }
            

            // "compareResult" auf Sortierrichtung prüfen.
            switch (OrderOfSort)
            {
                case System.Windows.Forms.SortOrder.Ascending:
                    // Eine ist grösser als die andre.
                    return compareResult;
                // Descending order simply negates the ascending result.
                case System.Windows.Forms.SortOrder.Descending:
                    // Eine ist grösser als die andre.
                    return (-compareResult);
                default:
                    // Keine Sortierrichtung
                    return 0;
            }
        }

        /// <summary>
        /// Liest oder setzt die Spaltennummer nachder sortiert werden soll.
        /// </summary>
        public int SortColumn
        {
            set
            {
                ColumnToSort = value;
            }
            get
            {
                return ColumnToSort;
            }
        }

        /// <summary>
        /// Liest oder setzt die Sortierrichtung in der die Sortierung stattfinden soll.
        /// </summary>
        public System.Windows.Forms.SortOrder Order
        {
            set
            {
                OrderOfSort = value;
            }
            get
            {
                return OrderOfSort;
            }
        }

    }

    /// <summary>
    /// Orders by ImageIndex, lowest first, then by trimmed item text when the indices match.
    /// </summary>
    public class ImageTextComparer : System.Collections.IComparer
    {
        private NumberCaseInsensitiveComparer ObjectCompare;
        public ImageTextComparer()
        {
            ObjectCompare = new NumberCaseInsensitiveComparer();
        }
        public int Compare(object x, object y)
        {
            int imageX, imageY;
            var itemX = (System.Windows.Forms.ListViewItem)x;
            imageX = itemX.ImageIndex;

            var itemY = (System.Windows.Forms.ListViewItem)y;
            imageY = itemY.ImageIndex;
            if (imageX < imageY)

                return -1;
            else
            {
                if (imageX == imageY)

                    return ObjectCompare.Compare(itemX.Text.Trim(), itemY.Text.Trim());
            }
            return 1;
        }
    }

    /// <summary>
    /// Checked items come first, then items order by ImageIndex and, on a tie, by trimmed text.
    /// </summary>
    public class CheckboxTextComparer : System.Collections.IComparer
    {
        private NumberCaseInsensitiveComparer ObjectCompare;
        public CheckboxTextComparer()
        {
            ObjectCompare = new NumberCaseInsensitiveComparer();
        }
        public int Compare(object x, object y)
        {
            var itemX = (System.Windows.Forms.ListViewItem)x;
            var itemY = (System.Windows.Forms.ListViewItem)y;

            // Checked only
            if (itemX.Checked && itemY.Checked == false) return -1;

            if (itemX.Checked.Equals(itemY.Checked))
            {
                if (itemX.ImageIndex < itemY.ImageIndex)
                    return -1;
                else
                {
                    if (itemX.ImageIndex == itemY.ImageIndex)
                        return ObjectCompare.Compare(itemX.Text.Trim(), itemY.Text.Trim());
                }
                return 1;
            }

            // Reached only when x is unchecked and y is checked, so x sorts after y.
            return 1;
        }
    }

    /// <summary>
    /// Compares strings numerically when both look like decimal numbers and falls back to
    /// case-insensitive comparison otherwise. Nulls sort first.
    /// </summary>
    public class NumberCaseInsensitiveComparer : System.Collections.CaseInsensitiveComparer
    {
        public NumberCaseInsensitiveComparer()
        {
        }
        /// <summary>
        /// This is declared with new rather than override, so it runs only when called through this
        /// type.
        /// </summary>
        public new int Compare(object x, object y)
        {
            if (x == null && y == null)
                return 0;
            if (x == null && y != null)
                return -1;
            if (x != null && y == null)
                return 1;

            int value;
            // Both sides must be numeric strings; a number compared with plain text uses text
            // ordering. Example: "9" and "10" compare as 9 < 10 here, while text ordering would
            // put "10" first.
            if (x is System.String && IsDecimalNumber((string)x) && y is System.String && IsDecimalNumber((string)y))
            {
                decimal d1, d2;
                try
                {
                    // Parsing uses the current culture's separators, so the value read from a
                    // string like "1.234" depends on that culture.
                    d1 = decimal.Parse(((string)x).Trim());
                    d2 = decimal.Parse(((string)y).Trim());
                    value = base.Compare(d1, d2);
                }
                catch
                {
                    value = base.Compare(x, y);
                }
            }
            else
                return base.Compare(x, y);

            return value;
        }
        string GetNumberDecimalSeparator()
        {
            return System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        }
        bool IsDecimalNumber(string strNumber)
        {
            // The pattern accepts an optional minus sign, digits with optional groups of three
            // split by "," or ".", and an optional fraction. "-12", "1.234,56" and "3.5" match.
            // "1e5", "+3" and strings with surrounding spaces do not.
            System.Text.RegularExpressions.Regex regEx = new System.Text.RegularExpressions.Regex(@"^-?(\d+|(\d{1,3}((,|\.)\d{3})*))((,|\.)\d+)?$");
            return regEx.IsMatch(strNumber);
        }
    }
}
