using System;
using System.Windows.Forms;

namespace Quatania.GenericForms
{
    /// <summary>
    /// classe DataGridViewCDTextButtonColumn derivata da DataGridViewTextBoxColumn
    /// per la creazione di una colonna di cella a forma di textbox con anche pulsante
    /// le colonne diventano R/O se il dato è R/O, se è OnlyRead il textbox in cella è OnlyRead altrimenti le impostazioni standard di editing
    /// Se il textBoxCell è R/O, quindi R/O o OnlyRead allora si può impostare 
    /// _textBoxEditingReadOnly per impostare il comportamento
    /// </summary>
    public class DataGridViewCDTextButtonColumn : DataGridViewTextBoxColumn
    {
        #region Attributi privati e relative proprietà pubbliche
        /// <summary>
        /// Column-level read-only choice for the editor text box. False by default, so the text box
        /// accepts typing.
        /// </summary>
        private Boolean _textBoxEditingReadOnly;
        /// <summary>
        /// proprietà di accesso all'attributo _textBoxEditingReadOnly
        /// </summary>
        public Boolean TextBoxEditingReadOnly
        {
			get => _textBoxEditingReadOnly; 
			set => _textBoxEditingReadOnly = value; 

        }
        #endregion
        #region Costruttori
        /// <summary>
        /// Costruttore base della DataGridView inizializzato da CDTextButtonCell
        /// </summary>
        public DataGridViewCDTextButtonColumn()
        {
            // New cells clone this template, so each one edits through the text-and-button
            // control.
            CellTemplate = new DataGridViewCDTextButtonCell();
        }
        #endregion
    }
}
