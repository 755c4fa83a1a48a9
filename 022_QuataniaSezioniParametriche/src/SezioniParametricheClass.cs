using System;
using System.Windows.Forms;
using Quatania.CADInterfaceMgd;
using Quatania.CADFactoryMgd;

namespace Quatania.SezioniParametriche
{
    //*** Questa è la classe principale del comando

    public class SezioniParametricheClass
    {
        Quatania.CDTranslatorMgd.IDizionarioMgd _diz;

        static SezioniParametricheClass _sezPar = null;
        LeggiParametricheForm _leggiParForm;

        //--- salvo l'hwnd di CAD 
        static IntPtr _cadHwnd;


        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern IntPtr SetActiveWindow(IntPtr hwnd);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool EnableWindow(IntPtr HWnd, bool Enabled);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr SetFocus(IntPtr hwnd);

        //Classe per creare un IWin32Window da un Handle, solo cosi' riesce
        //a recuperare l'handle di CAD per il parent dei dialog
        public class WindowWrapper : IWin32Window
        {
            private IntPtr _hwnd;

            public WindowWrapper(IntPtr handle)
            {
                _hwnd = handle;
            }

            public IntPtr Handle
            {
                get { return _hwnd; }
            }
        }
        public static IWin32Window GetCadWin32Window()
        {
            return new WindowWrapper(_cadHwnd);
        }

        //*** Questo metodo serve ad avviare il comando
        //*** La classe viene creata se non esiste già e viene chiamato il metodo start

        public static void Start()
        {
            
            // One instance per process keeps the open form and the dictionary across repeated runs
            // of the command.
            if (_sezPar == null)
                _sezPar = new SezioniParametricheClass();

            _sezPar.start();

        }


        void start()
        {
            Application.EnableVisualStyles();

           
            // Without initialisation the command does nothing and shows no message.
            if (!CADFactory.GetGeneralUtils().IsCDInizializzato())
                return;

            // A return of 0 means the existing form is still visible, so the warning is parented
            // to that form rather than opening a second one.
            if (showForm() == 0)
            {
                //--- La form è già aperta
                MessageBox.Show(_leggiParForm, _diz.TrMsg("Comando già attivo"), "Civil Design", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }      
        }

        int showForm()
        {

            // A form that was closed or hidden is replaced by a new instance, so the command can
            // be run again after the window is closed; only a visible form counts as already open.
            if (_leggiParForm == null || !_leggiParForm.Visible)
            {
                _leggiParForm = new LeggiParametricheForm();
                
                // quando lo creo gli passo la finestra principale di CAD come parent
                _leggiParForm.Show(new WindowWrapper(_cadHwnd));

                return 1;
            }
            return 0;
        }       

        public SezioniParametricheClass()
        {
            _diz = Quatania.CDTranslatorMgd.IDizionarioFactoryMgd.getFactory().getDizionario("SezioniParametriche.dll");
            // Taken once when the single instance is built, so later windows are parented to the
            // main window as it was at the first run; the static helpers below read the handle
            // afresh on each call instead.
            _cadHwnd = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;
        }

        //*** metodi che agiscono sulla finestra principale di cad, utili per i comandi che devono andare avanti e indietro
        //*** da cad alla form

        static public void SetActiveMainWindow()
        {
            SetActiveWindow(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle);

        }
        static public void EnableMainWindow(bool enable)
        {
            EnableWindow(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle, enable);

        }
        
        static public void SetFocusMainWindow()
        {
            SetFocus(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle);

        }

    }
}
