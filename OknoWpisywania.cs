/*
 * Builds and shows a modal dialog with a prompt label, a text box prefilled from value and
 * OK/Cancel buttons, multiplying every position and size by factor, then writes the box's text
 * back through the ref parameter and returns which button closed the dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;


namespace ZaldeVel
{
    internal class OknoWpisywania
    {
        public static DialogResult InputBox(string title, string promptText, ref string value, float factor)
        {
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.Text = title;
            label.Text = promptText;
            textBox.Text = value;
            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";

            // Giving each button a DialogResult makes a click close the modal form, and that
            // result becomes the return value of ShowDialog.
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            // Each number is scaled, then truncated by the cast; with factor 1.5 the label's x of
            // 9 becomes 13 (13.5 truncated).
            label.SetBounds((Int32)(9*factor), (Int32)(20*factor), (Int32)(372*factor), (Int32)(13*factor));
            textBox.SetBounds((Int32)(12 * factor), (Int32)(36 * factor), (Int32)(372 * factor), (Int32)(20 * factor));
            buttonOk.SetBounds((Int32)(228 * factor), (Int32)(72 * factor), (Int32)(75 * factor), (Int32)(23 * factor));
            buttonCancel.SetBounds((Int32)(309 * factor), (Int32)(72 * factor), (Int32)(75 * factor), (Int32)(23 * factor));

            label.AutoSize = true;
            // The text box keeps its default top and left anchors, and adding Right makes it
            // stretch when the form gets wider.
            textBox.Anchor |= AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new Size((Int32)(396*factor), (Int32)(107*factor));
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            // Widens the client area to the larger of 300 scaled pixels and the label's right edge
            // plus a 10 scaled margin, so a long autosized prompt widens the dialog; the height
            // stays at the 107 scaled set above.
            form.ClientSize = new Size(Math.Max(
                (Int32)(300 * factor), label.Right + (Int32)(10* factor)), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            // Enter triggers OK and Escape triggers Cancel.
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            DialogResult dialogResult = form.ShowDialog();
            // The text is copied back whatever the result, so after Cancel value still holds any
            // edits; callers tell the cases apart only by the returned DialogResult.
            value = textBox.Text;
            return dialogResult;
        }

    }
}
