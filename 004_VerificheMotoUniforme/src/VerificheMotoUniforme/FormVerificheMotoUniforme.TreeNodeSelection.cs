/*
 * Sets the image index of a tree node that is about to be selected, based on the translated text
 * of its parent node. A node whose own text is "Tail" is skipped; otherwise each parent label in
 * the list is checked in turn.
 */
using System.Windows.Forms;
using App.Core;

namespace VerificheMotoUniforme
{
	public partial class FormVerificheMotoUniforme : Form
	{
		/// <summary>
		/// Handler taking TreeViewCancelEventArgs; it never sets Cancel, so selection always
		/// proceeds and only the node's icon changes.
		/// </summary>
		private void ValidateNodeSelection(object sender, TreeViewCancelEventArgs e)
		{
			// A node of the "Tail" kind leaves the selection untouched.
			if (!Calls.StringsDiffer.Invoke(Calls.GetNodeText.Invoke(Calls.GetNode.Invoke(e)), "Tail"))
			{
				return;
			}

			// The checks are separate ifs, not else-ifs, so a later matching label would overwrite
			// an earlier icon.
			if (NodeTextEquals(e, "Tappa"))
			{
				Calls.SetImageIndex.Invoke(Calls.GetNode.Invoke(e), Module1.qh<int>(188276390));
			}
			if (NodeTextEquals(e, "Giunzioni 1"))
			{
				Calls.SetImageIndex.Invoke(Calls.GetNode.Invoke(e), Module1.qj<int>(-894555980));
			}
			if (NodeTextEquals(e, "Tappa 1"))
			{
				Calls.SetImageIndex.Invoke(Calls.GetNode.Invoke(e), Module1.qf<int>(2088269201));
			}
			if (NodeTextEquals(e, "Tappa 2"))
			{
				Calls.SetImageIndex.Invoke(Calls.GetNode.Invoke(e), Module1.qf<int>(1707875701));
			}
			if (NodeTextEquals(e, "Collettori 1"))
			{
				Calls.SetImageIndex.Invoke(Calls.GetNode.Invoke(e), Module1.qg<int>(638843422));
			}
			if (NodeTextEquals(e, "Giunzioni 2"))
			{
				Calls.SetImageIndex.Invoke(Calls.GetNode.Invoke(e), Module1.qi<int>(1783306007));
			}
			if (NodeTextEquals(e, "Tappa 3"))
			{
				Calls.SetImageIndex.Invoke(Calls.GetNode.Invoke(e), Module1.qi<int>(-1123327933));
			}
			if (NodeTextEquals(e, "Collettori 2"))
			{
				Calls.SetImageIndex.Invoke(Calls.GetNode.Invoke(e), Module1.qi<int>(585501942));
			}
		}

		/// <summary>
		/// Despite the name, this tests the parent's text, not the node's own, against the key
		/// passed through translator.TrMsg, so matching follows the UI language.
		/// </summary>
		private bool NodeTextEquals(TreeViewCancelEventArgs e, string key)
		{
			return Calls.StringsEqual.Invoke(Calls.GetNodeText.Invoke(Calls.GetParent.Invoke(Calls.GetNode.Invoke(e))), translator.TrMsg(key));
		}
	}
}
