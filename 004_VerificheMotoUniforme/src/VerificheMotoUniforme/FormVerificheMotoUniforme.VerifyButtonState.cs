/*
 * Enables or disables the verify button according to which tab of mainTabs is selected, testing a
 * different value for each tab and enabling the button when that value is nonzero.
 */
using System;
using System.Windows.Forms;
using App.Core;




namespace VerificheMotoUniforme
{
    public partial class FormVerificheMotoUniforme : Form
    {


        /// <summary>
        /// Both arguments are ignored, so the outcome depends only on the current tab index and the
        /// values tested.
        /// </summary>
        void UpdateButtonStates(object src, EventArgs e)
        {
            int indice = Calls.GetSelectedIndex(mainTabs);

            if (indice == 0)
            {
                Calls.SetItemEnabled(verifyButton, Module1.qi<int>(677072376) != 0);
            }
            else if (indice == Module1.qj<int>(280368362))
            {
                Calls.SetItemEnabled(verifyButton, Module1.qg<int>(-1813522258) != 0);
            }
            else if (indice == Module1.qj<int>(138626613))
            {
                Calls.SetItemEnabled(verifyButton, Module1.qh<int>(188276390) != 0);
            }
            else if (indice == Module1.qf<int>(-2016501345))
            {
                // This repeats the test used for index 0.
                Calls.SetItemEnabled(verifyButton, Module1.qi<int>(677072376) != 0);
            }
            else
            {
                // Any index matched by no branch, including -1, ends up here.
                Calls.SetItemEnabled(verifyButton, Module1.qf<int>(2128048178) != 0);
            }
        } 
    }
}
