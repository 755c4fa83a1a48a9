/*
 * Dialog that collects a start number, a prefix and a suffix; callers read the three boxes through
 * read-only properties once OK or Cancel has set DialogResult.
 */
using System;
using System.Windows.Forms;

namespace Quatania.cdrilievo {
    public partial class rinominaPunti : Form {
        public rinominaPunti() {
            InitializeComponent();
        }

        public TextBox Pre {
            get { return pre; }
        }
        public TextBox Post {
            get { return post; }
        }
        public NumericTextBox NumeroIniziale {
            get { return numeroIniziale; }
        }

    }

    /// <summary>
    /// Swallows typed characters that are neither digits nor control keys such as Backspace by
    /// marking them handled; text assigned in code is not filtered.
    /// </summary>
    public class NumericTextBox : TextBox {
        protected override void OnKeyPress(KeyPressEventArgs e) {
            if (!Char.IsControl(e.KeyChar)
                 && !Char.IsDigit(e.KeyChar)) {
                e.Handled = true;
            }

            base.OnKeyPress(e);
        }
    }
}
